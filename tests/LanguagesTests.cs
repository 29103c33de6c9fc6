/*
 * Checks captions from Languages: a known language name gives its own text, while an unknown name,
 * a name in other letter case or null falls back to Slovak. The connection message puts device,
 * port and version on one line.
 */
using Xunit;

namespace EController.Tests
{
    public class LanguagesTests
    {
        [Theory]
        [InlineData("Slovak", "Odoslať príkaz")]
        [InlineData("English", "Send command")]
        [InlineData("Russian", "Отправить код")]
        [InlineData("Czech", "Odeslat příkaz")]
        [InlineData("english", "Odoslať príkaz")]
        [InlineData(null, "Odoslať príkaz")]
        public void textIsInTheChosenLanguageOrInSlovak(string language, string text)
        {
            Assert.Equal(text, new Languages().getSendRegulationButtonText(language));
        }

        [Fact]
        public void connectionMessageNamesDevicePortAndVersion()
        {
            Languages languages = new Languages();
            languages.DeviceName = "BOX";
            Assert.Equal("Device BOX connected on port: COM4  |  BOX SW version: 2.0",
                         languages.getMessageForConnectedEcoboxText("English", "COM4", "2.0"));
        }
    }
}
