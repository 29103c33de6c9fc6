/*
 * Supplies the user-visible captions, labels and messages of the controller's interface in four
 * languages, picking the text by comparing a language name with the exact strings "Slovak",
 * "English", "Russian" and "Czech". Each getter stands alone and keeps no state. The one shared
 * value is the device name, which callers may set and which is then inserted into the connection,
 * detection and error messages. A null language, or any other spelling including a different
 * letter case, falls through to the Slovak text, so Slovak acts as the default. Numeric and port
 * arguments are joined straight into the returned sentence.
 */
namespace EController
{
    using System;

    /// <summary>
    /// The language is passed on every call rather than stored, so one instance can serve any
    /// language and switching language needs no call here. Adding a fifth language means adding a
    /// branch to every getter. Until a getter has that branch, it returns its Slovak text for the
    /// new name without any error.
    /// </summary>
    public class Languages
    {
        /// <summary>
        /// Inserted into every device-related message. It starts with a non-empty default so those
        /// messages read correctly even if the setter is never called.
        /// </summary>
        private string deviceName = "ECOBOX";

        /// <summary>
        /// The setter stores any value without checks, and later messages pick it up because they
        /// read the field on each call. Because C# string concatenation treats null as empty,
        /// setting null makes the name vanish from the messages rather than causing an exception.
        /// </summary>
        public string DeviceName
        {
            get
            {
                return this.deviceName;
            }
            set
            {
                this.deviceName = value;
            }
        }

        /// <summary>
        /// Shows the pattern that every getter below follows. An exact, ordinal, case-sensitive
        /// match on the language name picks the branch. Slovak is tested first through the negated
        /// check, so its text sits in the else branch. A null name, an unknown name, or a
        /// differently cased one such as "english" drops to the final return, which repeats the
        /// Slovak text.
        /// </summary>
        public string getAssigneIdButtonText(string language)
        {
            string str = language;
            // Null skips every comparison and goes straight to the fallback return at the end of
            // the method.
            if (str != null)
            {
                // A name that is not Slovak is tested against the other three in turn. A name
                // matching none of them leaves this block without returning and reaches the
                // fallback.
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Assign ID to ballast";
                    }
                    if (str == "Russian")
                    {
                        return "добавить ID источнику";
                    }
                    if (str == "Czech")
                    {
                        return "Přiřadit ID svítidlu";
                    }
                }
                else
                {
                    return "Priradiť ID svietidlu";
                }
            }
            // Reached for null and for any name outside the four. It is identical to the Slovak
            // branch, which is what makes Slovak the default.
            return "Priradiť ID svietidlu";
        }

        /// <summary>
        /// Returns the failure message for assigning an ID. The embedded \n splits the statement
        /// from the request to try again, so in a multi-line control such as a message box each
        /// variant shows as two lines. Null or unknown language names get the Slovak pair of lines.
        /// </summary>
        public string getAssigningOfIDFailedText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Assigning of ID failed.\nPlease, repeat assigning of ID again.";
                    }
                    if (str == "Russian")
                    {
                        return "Присвоение ID неудалось.\nPlease, repeat assigning of ID again.";
                    }
                    if (str == "Czech")
                    {
                        return "Přiřazení ID selhalo.\nProsím zopakujte přiřazení.";
                    }
                }
                else
                {
                    // The Slovak branch and the fallback below hold the same two-line text. If one
                    // is edited, the other must be edited too, or null and unknown names will show
                    // different wording from an explicit "Slovak".
                    return "Priradenie ID zlyhalo.\nProsím zopakujte priradenie.";
                }
            }
            return "Priradenie ID zlyhalo.\nProsím zopakujte priradenie.";
        }

        /// <summary>
        /// Caption for the action that assigns the chosen groups. It is a fixed string with no
        /// parameters, so it cannot fail for any language value.
        /// </summary>
        public string getAssignGroupsButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Assign selected group";
                    }
                    if (str == "Russian")
                    {
                        return "Создать выбранные группы";
                    }
                    if (str == "Czech")
                    {
                        return "Přiřadit zvolené skupiny";
                    }
                }
                else
                {
                    return "Priradiť zvolené skupiny";
                }
            }
            return "Priradiť zvolené skupiny";
        }

        /// <summary>
        /// Short one-word caption for the option that targets a single ballast. It sits beside the
        /// broadcast and group options produced by the neighbouring getters.
        /// </summary>
        public string getBallastRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Ballast";
                    }
                    if (str == "Russian")
                    {
                        return "Балласт";
                    }
                    if (str == "Czech")
                    {
                        return "Předřadník";
                    }
                }
                else
                {
                    return "Predradník";
                }
            }
            return "Predradník";
        }

        /// <summary>
        /// Caption for the option that addresses every ballast at once instead of one ID or one
        /// group. Like the other fixed captions, the Slovak branch and the fallback share one
        /// literal.
        /// </summary>
        public string getBroadcastRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "All ballasts";
                    }
                    if (str == "Russian")
                    {
                        return "Все светильники";
                    }
                    if (str == "Czech")
                    {
                        return "Všechny svítidla";
                    }
                }
                else
                {
                    return "Všetky svietidlá";
                }
            }
            return "Všetky svietidlá";
        }

        /// <summary>
        /// Builds the prompt for changing an ID. Only the old ID is part of the text, and the
        /// sentence ends with a colon after "ID", so the new ID is not included. The int is turned
        /// into text by concatenation, which calls int.ToString() with the current culture.
        /// </summary>
        public string getChangeIdLabelText(string language, int oldId)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        // Example: oldId 12 gives "Change of ID 12 to ID:". A negative value such
                        // as -1 appears with its minus sign, because no range check is made here.
                        return ("Change of ID " + oldId + " to ID:");
                    }
                    if (str == "Russian")
                    {
                        return ("Замена ID " + oldId + " на ID:");
                    }
                    if (str == "Czech")
                    {
                        return ("Změna ID " + oldId + " na ID:");
                    }
                }
                else
                {
                    // Same layout as the other branches, with the number placed between the Slovak
                    // words. The fallback below repeats it for null and unknown names.
                    return ("Zmena ID " + oldId + " na ID:");
                }
            }
            return ("Zmena ID " + oldId + " na ID:");
        }

        /// <summary>
        /// Heading text for the reference-change section. It is a fixed literal per language, with
        /// Slovak again doubling as the default.
        /// </summary>
        public string getChangeOfReferenceLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Change of reference";
                    }
                    if (str == "Russian")
                    {
                        return "Замена ссылки";
                    }
                    if (str == "Czech")
                    {
                        return "Změna reference";
                    }
                }
                else
                {
                    return "Zmena referencie";
                }
            }
            return "Zmena referencie";
        }

        /// <summary>
        /// Two-line failure text for an ID change, split by \n like the assigning failure message
        /// above. The Slovak branch and the fallback must be kept identical.
        /// </summary>
        public string getChangingOfIDFailedText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Changing of ID failed.\nPlease, repeat changing of ID again.";
                    }
                    if (str == "Russian")
                    {
                        return "Замена ID неудачна\n Повторите замену ID.";
                    }
                    if (str == "Czech")
                    {
                        return "Změna ID zlyhala.\nProsím zopakujte změnu ID.";
                    }
                }
                else
                {
                    return "Zmena ID zlyhala.\nProsím zopakujte zmenu ID.";
                }
            }
            return "Zmena ID zlyhala.\nProsím zopakujte zmenu ID.";
        }

        /// <summary>
        /// Caption for the close menu entry. It only supplies the text; closing the application is
        /// not done here.
        /// </summary>
        public string getCloseToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Close";
                    }
                    if (str == "Russian")
                    {
                        return "Выход";
                    }
                    if (str == "Czech")
                    {
                        return "Konec";
                    }
                }
                else
                {
                    return "Koniec";
                }
            }
            return "Koniec";
        }

        /// <summary>
        /// Caption for the option that regulates by code rather than by the other regulation
        /// choices. The Russian text is abbreviated with a period.
        /// </summary>
        public string getCodeControlGroupRegulationRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Code control";
                    }
                    if (str == "Russian")
                    {
                        return "Управл. кодом";
                    }
                    if (str == "Czech")
                    {
                        return "Řízení kódem";
                    }
                }
                else
                {
                    return "Riadenie kódom";
                }
            }
            return "Riadenie kódom";
        }

        /// <summary>
        /// Label for the codeword type selector. The Slovak and Czech variants end with a colon;
        /// the English and Russian ones return the phrase without one.
        /// </summary>
        public string getCodewordTypeLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Type of codeword";
                    }
                    if (str == "Russian")
                    {
                        return "Тип кодового слова";
                    }
                    if (str == "Czech")
                    {
                        return "Typ kódová slova:";
                    }
                }
                else
                {
                    return "Typ kódoveho slova:";
                }
            }
            return "Typ kódoveho slova:";
        }

        /// <summary>
        /// Title text for the communication settings window. The separate getter below supplies the
        /// shorter menu caption that opens it.
        /// </summary>
        public string getCommunicationSettingFormTextText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Communication settings";
                    }
                    if (str == "Russian")
                    {
                        return "Параметры связи";
                    }
                    if (str == "Czech")
                    {
                        return "Nastavení komunikace";
                    }
                }
                else
                {
                    return "Nastavenie komunikácie";
                }
            }
            return "Nastavenie komunikácie";
        }

        /// <summary>
        /// Short menu caption for communication settings. It differs from the window title returned
        /// by the getter above.
        /// </summary>
        public string getCommunicationSettingToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Communication";
                    }
                    if (str == "Russian")
                    {
                        return "Коммуникация";
                    }
                    if (str == "Czech")
                    {
                        return "Komunikace";
                    }
                }
                else
                {
                    return "Komunikácia";
                }
            }
            return "Komunikácia";
        }

        /// <summary>
        /// Confirmation question shown before an ID is assigned. Its text warns that the ID goes to
        /// every connected ballast that does not yet have one. lampId is joined directly after "ID"
        /// in each variant; for example, lampId 7 in English gives "...assign ID7 to the ballast?
        /// ...".
        /// </summary>
        public string getConfirmationForAssigningOfIDText(string language, int lampId)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        // lampId is converted by concatenation. Any int, including 0 or a negative
                        // value, is accepted and printed as is.
                        return ("Are you sure you want to assign ID" + lampId + " to the ballast? Assigning of this ID will be applied to all connected ballasts that do not have assigned ID yet.");
                    }
                    if (str == "Russian")
                    {
                        return ("Уверены в присвоении ID балласта" + lampId + " Создание такого ID будет использовано для всех приключенных балластов не имеющих ID.");
                    }
                    if (str == "Czech")
                    {
                        return ("Jste si jistý, že chcete předřadníku přiřadit ID" + lampId + "? Přiřazení daného ID bude aplikováno na všechny připojené předřadníky, které ještě nemají přiřazené ID.");
                    }
                }
                else
                {
                    return ("Ste si istý, že chcete predradníku priradiť ID" + lampId + "? Priradenie daného ID bude aplikované na všetky pripojené predradníky, ktoré ešte nemajú priradené ID.");
                }
            }
            return ("Ste si istý, že chcete predradníku priradiť ID" + lampId + "? Priradenie daného ID bude aplikované na všetky pripojené predradníky, ktoré ešte nemajú priradené ID.");
        }

        /// <summary>
        /// Confirmation question for changing an ID, naming both the old and the new number.
        /// Example: oldId 3 and newId 9 in English give "Are you sure you want to change ballast ID
        /// 3 to ID 9 ?", with a space before the question mark in every variant.
        /// </summary>
        public string getConfirmationForChangingOfIDText(string language, int oldId, int newId)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        // This getter calls ToString() explicitly. Concatenating the ints directly
                        // would give the same text.
                        return ("Are you sure you want to change ballast ID " + oldId.ToString() + " to ID " + newId.ToString() + " ?");
                    }
                    if (str == "Russian")
                    {
                        return ("Уверены в замене ID балласта " + oldId.ToString() + " на ID " + newId.ToString() + " ?");
                    }
                    if (str == "Czech")
                    {
                        return ("Jste si jistý, že chcete změnit ID předřadníka " + oldId.ToString() + " na ID " + newId.ToString() + " ?");
                    }
                }
                else
                {
                    return ("Ste si istý, že chcete zmeniť ID predradníka " + oldId.ToString() + " na ID " + newId.ToString() + " ?");
                }
            }
            return ("Ste si istý, že chcete zmeniť ID predradníka " + oldId.ToString() + " na ID " + newId.ToString() + " ?");
        }

        /// <summary>
        /// Confirmation question before a reference is saved for all connected ballasts. It takes
        /// no parameters, so the wording does not depend on how many ballasts are connected.
        /// </summary>
        public string getConfirmationrforSavingReferenceForAllBallastText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Are you sure you want to save the set reference for all connected ballasts?";
                    }
                    if (str == "Russian")
                    {
                        return "Уверены в сохранении настроенной  референции для всех подключеных ЭПРА или драйверов?";
                    }
                    if (str == "Czech")
                    {
                        return "Jste si jistý, že chcete uložit nastavenou referenci pro všechny připojené předřadníky?";
                    }
                }
                else
                {
                    return "Ste si istý, že chcete uložiť nastavenú referenciu pre všetky pripojené predradníky?";
                }
            }
            return "Ste si istý, že chcete uložiť nastavenú referenciu pre všetky pripojené predradníky?";
        }

        /// <summary>
        /// Confirmation question before the command that sets the reference for the lamp type named
        /// in the method is sent. It only returns the text; sending is not done here.
        /// </summary>
        public string getConfirmationrforSettingReferenceForPvrBallastText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Are you sure you want to send a command for setting reference for PVR lamp?";
                    }
                    if (str == "Russian")
                    {
                        return "Уверены в отправлении комманды для настройки референции для PVR лампы?";
                    }
                    if (str == "Czech")
                    {
                        return "Jste si jistý, že chcete odeslat příkaz pro nastavení reference pro PVR svietidlo?";
                    }
                }
                else
                {
                    return "Ste si istý, že chcete odoslať príkaz pre nastavenie referencie pre PVR svietidlo?";
                }
            }
            return "Ste si istý, že chcete odoslať príkaz pre nastavenie referencie pre PVR svietidlo?";
        }

        /// <summary>
        /// Returns the name of the Czech language as written in the active language. The English,
        /// Russian and Slovak name getters follow the same scheme, so a language menu can list all
        /// four names in the current language. Slovak, Czech, null and unknown names all share one
        /// word here.
        /// </summary>
        public string getCzechLanguageText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Czech";
                    }
                    if (str == "Russian")
                    {
                        return "Чешский";
                    }
                    if (str == "Czech")
                    {
                        return "Český";
                    }
                }
                else
                {
                    return "Český";
                }
            }
            return "Český";
        }

        /// <summary>
        /// Label for the dimming-code field, ending with a colon in every variant. The Russian text
        /// is abbreviated to fit.
        /// </summary>
        public string getDimmingCodeLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Dimming code:";
                    }
                    if (str == "Russian")
                    {
                        return "Диммирующ.код:";
                    }
                    if (str == "Czech")
                    {
                        return "Regulační kód:";
                    }
                }
                else
                {
                    return "Regulačný kód:";
                }
            }
            return "Regulačný kód:";
        }

        /// <summary>
        /// Short label for the dimming control. Both the Russian variant and its Slovak default are
        /// single words.
        /// </summary>
        public string getDimmingLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Dimming";
                    }
                    if (str == "Russian")
                    {
                        return "Диммиров.";
                    }
                    if (str == "Czech")
                    {
                        return "Regulace";
                    }
                }
                else
                {
                    return "Regulácia";
                }
            }
            return "Regulácia";
        }

        /// <summary>
        /// Error text shown when the device cannot be found on the given port or the port is held
        /// by something else. portName is joined by plain concatenation, so null prints as nothing
        /// here. The message getters further down instead call ToString() on the port name and
        /// would throw on null.
        /// </summary>
        public string getEcoboxDeviceNotFoundErrorText(string language, string portName)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        // With the name left at its default and port "COM4", the English text
                        // reads "Device", then the device name, then " on port COM4 not found or
                        // ...".
                        return ("Device " + this.deviceName + " on port " + portName + " not found or the appropriate COM port is used by another device or application.");
                    }
                    if (str == "Russian")
                    {
                        return ("Устройство " + this.deviceName + " не найдено на порту " + portName + " или этот COM-порт использует другое устройство или программа.");
                    }
                    if (str == "Czech")
                    {
                        return ("Zařízení " + this.deviceName + " na portu " + portName + " nebylo nalezeno nebo příslušný COM port využívá jiné zařízení čí aplikace.");
                    }
                }
                else
                {
                    return ("Zariadenie " + this.deviceName + " na porte " + portName + " nebolo nájdené alebo príslušný COM port využíva iné zariadenie čí aplikácia.");
                }
            }
            return ("Zariadenie " + this.deviceName + " na porte " + portName + " nebolo nájdené alebo príslušný COM port využíva iné zariadenie čí aplikácia.");
        }

        /// <summary>
        /// Every branch returns the same literal, so the language has no visible effect here. A
        /// translated text for one language would go into that language's branch.
        /// </summary>
        public string getEcostreetGroupRegulationRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "EcoStreet";
                    }
                    if (str == "Russian")
                    {
                        return "EcoStreet";
                    }
                    if (str == "Czech")
                    {
                        return "EcoStreet";
                    }
                }
                else
                {
                    return "EcoStreet";
                }
            }
            return "EcoStreet";
        }

        /// <summary>
        /// Name of the English language, written in the active language. The English branch returns
        /// the name in English itself.
        /// </summary>
        public string getEnglishLanguageText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "English";
                    }
                    if (str == "Russian")
                    {
                        return "Английский";
                    }
                    if (str == "Czech")
                    {
                        return "Anglický";
                    }
                }
                else
                {
                    return "Anglický";
                }
            }
            return "Anglický";
        }

        /// <summary>
        /// Caption for the action that erases every group. It is paired with the confirmation text
        /// returned by the erasing-all-groups getter further down.
        /// </summary>
        public string getEraseAllGroupsButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Erase all groups";
                    }
                    if (str == "Russian")
                    {
                        return "Устранить все группы";
                    }
                    if (str == "Czech")
                    {
                        return "Odstranit všechny skupiny";
                    }
                }
                else
                {
                    return "Odstrániť všetky skupiny";
                }
            }
            return "Odstrániť všetky skupiny";
        }

        /// <summary>
        /// Caption for erasing only the selected groups. It differs from the erase-all caption only
        /// by the word for "selected".
        /// </summary>
        public string getEraseSelectedGroupsButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Erase selected groups";
                    }
                    if (str == "Russian")
                    {
                        return "Устранить выбранные групы";
                    }
                    if (str == "Czech")
                    {
                        return "Odstranit zvolené skupiny";
                    }
                }
                else
                {
                    return "Odstrániť zvolené skupiny";
                }
            }
            return "Odstrániť zvolené skupiny";
        }

        /// <summary>
        /// Yes/no question asked before all groups are erased. It takes no count or list of groups,
        /// so it reads the same however many groups exist.
        /// </summary>
        public string getErasingAllGroupsConfirmationLabel(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Are you sure you want to erase all groups?";
                    }
                    if (str == "Russian")
                    {
                        return "Уверены в удалении всех групп?";
                    }
                    if (str == "Czech")
                    {
                        return "Jste si jistý, že chcete odstranit všechny skupiny?";
                    }
                }
                else
                {
                    return "Ste si istý, že chcete odstrániť všetky skupiny?";
                }
            }
            return "Ste si istý, že chcete odstrániť všetky skupiny?";
        }

        /// <summary>
        /// Caption for the button that carries out an ID change. The confirmation and failure texts
        /// for that action come from the change-of-ID getters above.
        /// </summary>
        public string getExecuteChangeOfIdButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Change ID of ballast";
                    }
                    if (str == "Russian")
                    {
                        return "Заменить ID лампы";
                    }
                    if (str == "Czech")
                    {
                        return "Změnit ID svítidla";
                    }
                }
                else
                {
                    return "Zmeniť ID svietidla";
                }
            }
            return "Zmeniť ID svietidla";
        }

        /// <summary>
        /// Failure text for saving a reference. It belongs with the save-reference caption and the
        /// confirmation for saving the reference for all ballasts. The Russian variant ends with a
        /// trailing space.
        /// </summary>
        public string getFailedSavingReferenceText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Setting of reference failed. Please, repeat setting of reference again.";
                    }
                    if (str == "Russian")
                    {
                        return "Сбой при сохранении референции. Повторите сохранение референции. ";
                    }
                    if (str == "Czech")
                    {
                        return "Uložení reference selhalo. Prosím zopakujte uložení reference ještě jednou.";
                    }
                }
                else
                {
                    return "Uloženie referencie zlyhalo. Prosím zopakujte uloženie referencie ešte raz.";
                }
            }
            return "Uloženie referencie zlyhalo. Prosím zopakujte uloženie referencie ešte raz.";
        }

        /// <summary>
        /// Failure text for setting a reference, separate from the saving failure above. The Slovak
        /// and Czech variants use the verb for setting rather than saving.
        /// </summary>
        public string getFailedSettingReferenceText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Setting of reference failed. Please, repeat setting of reference again.";
                    }
                    if (str == "Russian")
                    {
                        return " Неудачная настройка референции. Повторите, пожалуйста настройку референции.";
                    }
                    if (str == "Czech")
                    {
                        return "Nastavení reference selhalo. Prosím zopakujte nastavení reference ještě jednou.";
                    }
                }
                else
                {
                    return "Nastavenie referencie zlyhalo. Prosím zopakujte nastavenie referencie ešte raz.";
                }
            }
            return "Nastavenie referencie zlyhalo. Prosím zopakujte nastavenie referencie ešte raz.";
        }

        /// <summary>
        /// Caption for the File menu. It is a fixed literal per language with Slovak as the
        /// default.
        /// </summary>
        public string getFileToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "File";
                    }
                    if (str == "Russian")
                    {
                        return "Файл";
                    }
                    if (str == "Czech")
                    {
                        return "Soubor";
                    }
                }
                else
                {
                    return "Súbor";
                }
            }
            return "Súbor";
        }

        /// <summary>
        /// Caption for the option that targets a group. It ends with a colon in every variant, and
        /// Slovak and Czech share one word.
        /// </summary>
        public string getGroupIDRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Group:";
                    }
                    if (str == "Russian")
                    {
                        return "Группа:";
                    }
                    if (str == "Czech")
                    {
                        return "Skupina:";
                    }
                }
                else
                {
                    return "Skupina:";
                }
            }
            return "Skupina:";
        }

        /// <summary>
        /// Heading for the group assignment section. Its buttons use the assign, erase and uncheck
        /// captions produced by the other group getters.
        /// </summary>
        public string getGroupsAssigninglabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Group assignation";
                    }
                    if (str == "Russian")
                    {
                        return "Создание групп";
                    }
                    if (str == "Czech")
                    {
                        return "Přiřazování skupin";
                    }
                }
                else
                {
                    return "Priraďovanie skupín";
                }
            }
            return "Priraďovanie skupín";
        }

        /// <summary>
        /// Label above the list where groups are picked, ending with a colon in every language.
        /// </summary>
        public string getGroupsSelectionLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Groups selection:";
                    }
                    if (str == "Russian")
                    {
                        return "Выбор групп:";
                    }
                    if (str == "Czech")
                    {
                        return "Výběr skupin:";
                    }
                }
                else
                {
                    return "Výber skupín:";
                }
            }
            return "Výber skupín:";
        }

        /// <summary>
        /// Caption for the Help menu. The Slovak and Czech words differ here, unlike some
        /// neighbouring captions that share one.
        /// </summary>
        public string getHelpToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Help";
                    }
                    if (str == "Russian")
                    {
                        return "Помощь";
                    }
                    if (str == "Czech")
                    {
                        return "Nápověda";
                    }
                }
                else
                {
                    return "Pomocník";
                }
            }
            return "Pomocník";
        }

        /// <summary>
        /// Label showing the ID currently being assigned. The number is appended after a colon and
        /// a space, so id 25 in English gives "Assigning of ID: 25". Any int value, including 0, is
        /// printed unchanged.
        /// </summary>
        public string getIdAssigningLabelText(string language, int id)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Assigning of ID: " + id.ToString();
                    }
                    if (str == "Russian")
                    {
                        return "Создание ID: " + id.ToString();
                    }
                    if (str == "Czech")
                    {
                        return "Přiřazení ID: " + id.ToString();
                    }
                }
                else
                {
                    return "Priradenie ID: " + id.ToString();
                }
            }
            return "Priradenie ID: " + id.ToString();
        }

        /// <summary>
        /// Caption for the menu entry for a low-performance computer. It sits beside the
        /// high-performance caption returned by its own getter further down.
        /// </summary>
        public string getInefficientPCToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Low performance PC";
                    }
                    if (str == "Russian")
                    {
                        return "Маломощный ПК";
                    }
                    if (str == "Czech")
                    {
                        return "Nevýkonné PC";
                    }
                }
                else
                {
                    return "Nevýkonné PC";
                }
            }
            return "Nevýkonné PC";
        }

        /// <summary>
        /// Caption for the option that targets a single ballast ID. The Russian variant contains \n
        /// line breaks, including two at the end, so that label takes several lines while the
        /// others take one.
        /// </summary>
        public string getLampIDRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Ballast ID:";
                    }
                    if (str == "Russian")
                    {
                        return "ID\nсветильника:\n\n";
                    }
                    if (str == "Czech")
                    {
                        return "ID svítidla:";
                    }
                }
                else
                {
                    return "ID svietidla:";
                }
            }
            return "ID svietidla:";
        }

        /// <summary>
        /// Caption for the language selection menu. Its entries are named by the four language-name
        /// getters.
        /// </summary>
        public string getLanguageToolStripMenuItem1Text(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Language selection";
                    }
                    if (str == "Russian")
                    {
                        return "Выбор языка";
                    }
                    if (str == "Czech")
                    {
                        return "Výběr jazyka";
                    }
                }
                else
                {
                    return "Výber jazyka";
                }
            }
            return "Výber jazyka";
        }

        /// <summary>
        /// Status text shown once the device is connected, combining the device name, the port and
        /// the device software version. All three values are joined by plain concatenation, so a
        /// null port or version prints as nothing instead of throwing.
        /// </summary>
        public string getMessageForConnectedEcoboxText(string language, string commPortName, string versionOfEcoboxSW)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        // In English the device name appears twice. With port "COM3", the text
                        // reads "Device", the name, " connected on port: COM3  |  ", the name
                        // again, " SW version: ", then the version string. There are two spaces on
                        // each side of the bar.
                        return (("Device " + this.deviceName + " connected on port: " + commPortName + "  |  " + this.deviceName + " SW version: " + versionOfEcoboxSW));
                    }
                    if (str == "Russian")
                    {
                        return ("Устройство" + this.deviceName + "подключено к порту: " + commPortName + "  |  Версия ПО: " + versionOfEcoboxSW);
                    }
                    if (str == "Czech")
                    {
                        return ("Zařízení " + this.deviceName + " připojené na porte: " + commPortName + "  |  Verze SW " + this.deviceName + ": " + versionOfEcoboxSW);
                    }
                }
                else
                {
                    return ("Zariadenie " + this.deviceName + " pripojené na porte: " + commPortName + "  |  Verzia SW " + this.deviceName + ": " + versionOfEcoboxSW);
                }
            }
            return ("Zariadenie " + this.deviceName + " pripojené na porte: " + commPortName + "  |  Verzia SW " + this.deviceName + ": " + versionOfEcoboxSW);
        }

        /// <summary>
        /// Progress text for searching for the device on one port. Every branch, including the
        /// fallback, calls ToString() on the port name. On a string that returns the same text, but
        /// a null port name throws NullReferenceException before any text is returned.
        /// </summary>
        public string getMessageForDetectionOfDeviceEcoboxOnPort(string language, string comPortName)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return ("Searching for " + this.deviceName + " device on port " + comPortName.ToString());
                    }
                    if (str == "Russian")
                    {
                        return ("Поиск устройства " + this.deviceName + " на порту " + comPortName.ToString());
                    }
                    if (str == "Czech")
                    {
                        return ("Hledaní zařízení " + this.deviceName + " na portu " + comPortName.ToString());
                    }
                }
                else
                {
                    return ("Hľadanie zariadenia " + this.deviceName + " na porte " + comPortName.ToString());
                }
            }
            return ("Hľadanie zariadenia " + this.deviceName + " na porte " + comPortName.ToString());
        }

        /// <summary>
        /// Success line for finding the device on a port, prefixed with a check-mark glyph. The two
        /// not-found getters below use an "x" prefix instead, giving each line a success or failure
        /// marker. A null port name throws here as well, through ToString().
        /// </summary>
        public string getMessageForEcoboxDeviceFoundOnPort(string language, string comPortName)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return ("√ " + this.deviceName + " device found on port " + comPortName.ToString());
                    }
                    if (str == "Russian")
                    {
                        return ("√ Устройство " + this.deviceName + "найдено на порту " + comPortName.ToString());
                    }
                    if (str == "Czech")
                    {
                        return ("√ Zařízení " + this.deviceName + " nalezeno na portu " + comPortName.ToString());
                    }
                }
                else
                {
                    return ("√ Zariadenie " + this.deviceName + " nájdené na porte " + comPortName.ToString());
                }
            }
            return ("√ Zariadenie " + this.deviceName + " nájdené na porte " + comPortName.ToString());
        }

        /// <summary>
        /// Failure line without a port, prefixed with "x". It takes only the language and reads the
        /// device name, so unlike the port variants it cannot throw.
        /// </summary>
        public string getMessageForEcoboxDeviceNotFound(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return ("x " + this.deviceName + " device not found.");
                    }
                    if (str == "Russian")
                    {
                        return ("x Устройство" + this.deviceName + " не найдено.");
                    }
                    if (str == "Czech")
                    {
                        return ("x Zařízení " + this.deviceName + " nenalezeno.");
                    }
                }
                else
                {
                    return ("x Zariadenie " + this.deviceName + " nenájdené.");
                }
            }
            return ("x Zariadenie " + this.deviceName + " nenájdené.");
        }

        /// <summary>
        /// Failure line naming the port that was tried, prefixed with "x" to match the not-found
        /// line above. A null port name throws through ToString() in every branch.
        /// </summary>
        public string getMessageForEcoboxDeviceNotFoundOnPort(string language, string comPortName)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return ("x " + this.deviceName + " device not found on port " + comPortName.ToString());
                    }
                    if (str == "Russian")
                    {
                        return ("x Устройство " + this.deviceName + "не найдено на порту " + comPortName.ToString());
                    }
                    if (str == "Czech")
                    {
                        return ("x Zařízení " + this.deviceName + " nenalezeno na portu " + comPortName.ToString());
                    }
                }
                else
                {
                    return ("x Zariadenie " + this.deviceName + " nenájdené na porte " + comPortName.ToString());
                }
            }
            return ("x Zariadenie " + this.deviceName + " nenájdené na porte " + comPortName.ToString());
        }

        /// <summary>
        /// Error text for a failed connection during detection. It names the device three times and
        /// says the application will be closed; the closing itself is not done here. portName is
        /// concatenated directly, so null prints as nothing.
        /// </summary>
        public string getMessageForFailedConnectionTotEcoboxDeviceDetection(string language, string portName)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return (("Connecting to the " + this.deviceName + " device on port " + portName + " failed. Please connect " + this.deviceName + " device to the computer and repeat detection of " + this.deviceName + " device, otherwise the application will be closed."));
                    }
                    if (str == "Russian")
                    {
                        return ("Соединение с устройством" + this.deviceName + "на порту " + portName + " не удалось. Подключите устройство" + this.deviceName + " к компьютеру и повторите поиск" + this.deviceName + "устройства,иначе программа будет закрыта.");
                    }
                    if (str == "Czech")
                    {
                        return (("Připojení k zařízení" + this.deviceName + "na portu" + portName + "selhalo. Prosím připojte zařízení " + this.deviceName + " k počítači a opakujte detekci zařízení " + this.deviceName + ", jinak bude aplikace ukončena. "));
                    }
                }
                else
                {
                    return (("Pripojenie k zariadeniu " + this.deviceName + " na porte " + portName + " zlyhalo. Prosím pripojte zariadenie " + this.deviceName + " k počítaču a zopakujte detekciu zariadenia " + this.deviceName + ", inak bude aplikácia ukončená."));
                }
            }
            return (("Pripojenie k zariadeniu " + this.deviceName + " na porte " + portName + " zlyhalo. Prosím pripojte zariadenie " + this.deviceName + " k počítaču a zopakujte detekciu zariadenia " + this.deviceName + ", inak bude aplikácia ukončená."));
        }

        /// <summary>
        /// Short status text for when the device is not connected. It takes no port, so it reads
        /// the same whichever port was tried.
        /// </summary>
        public string getMessageForNotConnectedEcoboxText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return ("Device " + this.deviceName + " not connected");
                    }
                    if (str == "Russian")
                    {
                        return ("Устройство" + this.deviceName + "неподключено");
                    }
                    if (str == "Czech")
                    {
                        return ("Zařízení " + this.deviceName + " nepřipojené");
                    }
                }
                else
                {
                    return ("Zariadenie " + this.deviceName + " nepripojené");
                }
            }
            return ("Zariadenie " + this.deviceName + " nepripojené");
        }

        /// <summary>
        /// Message for trying to assign groups with none selected. It is a plain fixed sentence,
        /// and the caller decides when to show it.
        /// </summary>
        public string getMessageForNoSelectedGroupInAssigningGroups(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Groups selection is empty.";
                    }
                    if (str == "Russian")
                    {
                        return "Невыбрана ни одна група";
                    }
                    if (str == "Czech")
                    {
                        return "Žádná zvolená skupina.";
                    }
                }
                else
                {
                    return "Žiadna zvolená skupina.";
                }
            }
            return "Žiadna zvolená skupina.";
        }

        /// <summary>
        /// Yes/no question offering to repeat device detection after it failed. The English and
        /// Russian branches read deviceName without "this.", but that is the same field, so setting
        /// DeviceName changes every branch alike.
        /// </summary>
        public string getMessageForRepeatEcoboxDeviceDetection(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return (deviceName + " device was not found. Without connected " + deviceName + " device to the computer you can not continue. Do you want to repeat detection of " + deviceName + " device?");
                    }
                    if (str == "Russian")
                    {
                        return (deviceName + " Устройство не найдено. Без подключения устройства" + deviceName + "к компьютеру нельзя продолжить работу. Хотите повторить поиск " + deviceName + "устройства?");
                    }
                    if (str == "Czech")
                    {
                        return ("Zařízení " + this.deviceName + " nebylo nalezeno. Bez připojeného zařízení " + this.deviceName + " k počítači není možné pokračovat. Chcete zopakovat detekci zařízení " + this.deviceName + "?");
                    }
                }
                else
                {
                    return ("Zariadenie " + this.deviceName + " nenájdené. Bez pripojeného zariadenia " + this.deviceName + " k počítaču nie je možné pokračovať. Chcete zopakovať detekciu zariadenia " + this.deviceName + "?");
                }
            }
            return ("Zariadenie " + this.deviceName + " nenájdené. Bez pripojeného zariadenia " + this.deviceName + " k počítaču nie je možné pokračovať. Chcete zopakovať detekciu zariadenia " + this.deviceName + "?");
        }

        /// <summary>
        /// Notice shown before a long-running action. The English, Czech and Slovak variants end
        /// with an ellipsis.
        /// </summary>
        public string getMessageForThisActionMayTakeSeveralMinutes(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "This action may take several minutes...";
                    }
                    if (str == "Russian")
                    {
                        return "Выполнение может длиться несколько минут";
                    }
                    if (str == "Czech")
                    {
                        return "Tato akce může trvat několik minut...";
                    }
                }
                else
                {
                    return "Táto akcia môže trvať niekoľko minút...";
                }
            }
            return "Táto akcia môže trvať niekoľko minút...";
        }

        /// <summary>
        /// Caption for the high-performance computer menu entry, the counterpart of the
        /// low-performance caption. Slovak and Czech share one phrase.
        /// </summary>
        public string getPowerfullPCToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "High performance PC";
                    }
                    if (str == "Russian")
                    {
                        return "Мощный ПК";
                    }
                    if (str == "Czech")
                    {
                        return "Výkonné PC";
                    }
                }
                else
                {
                    return "Výkonné PC";
                }
            }
            return "Výkonné PC";
        }

        /// <summary>
        /// Label for the power input field, with the percent unit in the text. In every branch the
        /// field is a share in percent, not an absolute value.
        /// </summary>
        public string getPowerInputLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Power input [%]:";
                    }
                    if (str == "Russian")
                    {
                        return "Вх. мощность %:";
                    }
                    if (str == "Czech")
                    {
                        return "Príkon [%]:";
                    }
                }
                else
                {
                    return "Príkon [%]:";
                }
            }
            return "Príkon [%]:";
        }

        /// <summary>
        /// Every branch and the fallback return the same literal, so the language has no visible
        /// effect on this caption.
        /// </summary>
        public string getPvrRadioButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "PVR";
                    }
                    if (str == "Russian")
                    {
                        return "PVR";
                    }
                    if (str == "Czech")
                    {
                        return "PVR";
                    }
                }
                else
                {
                    return "PVR";
                }
            }
            return "PVR";
        }

        /// <summary>
        /// Label for the reference value, ending with a colon. English and Czech share a spelling,
        /// but each keeps its own branch.
        /// </summary>
        public string getReferenceLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Reference:";
                    }
                    if (str == "Russian")
                    {
                        return "Референция:";
                    }
                    if (str == "Czech")
                    {
                        return "Reference:";
                    }
                }
                else
                {
                    return "Referencia:";
                }
            }
            return "Referencia:";
        }

        /// <summary>
        /// Heading for the regulation mode settings. Its options are named by the ballast,
        /// broadcast, group and code-control captions above.
        /// </summary>
        public string getRegulationModeSettingLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Mode setting";
                    }
                    if (str == "Russian")
                    {
                        return "Параметры режима";
                    }
                    if (str == "Czech")
                    {
                        return "Nastavení režimu";
                    }
                }
                else
                {
                    return "Nastavenie režimu";
                }
            }
            return "Nastavenie režimu";
        }

        /// <summary>
        /// Name of the Russian language, written in the active language. The Russian branch returns
        /// the name in Russian itself, and Slovak and Czech share one word.
        /// </summary>
        public string getRussianLanguageText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Russian";
                    }
                    if (str == "Russian")
                    {
                        return "Русский";
                    }
                    if (str == "Czech")
                    {
                        return "Ruský";
                    }
                }
                else
                {
                    return "Ruský";
                }
            }
            return "Ruský";
        }

        /// <summary>
        /// Caption for saving a reference. The failure text for this action comes from the
        /// saving-failure getter, not from the setting-failure one.
        /// </summary>
        public string getSaveReferenceButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Save reference";
                    }
                    if (str == "Russian")
                    {
                        return "Сохранить референцию";
                    }
                    if (str == "Czech")
                    {
                        return "Uložit referenci";
                    }
                }
                else
                {
                    return "Uložiť referenciu";
                }
            }
            return "Uložiť referenciu";
        }

        /// <summary>
        /// Label above the list of groups already selected, ending with a colon. Slovak and Czech
        /// share the text.
        /// </summary>
        public string getSelectedGroupsLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Selected groups:";
                    }
                    if (str == "Russian")
                    {
                        return "Выбранные групы:";
                    }
                    if (str == "Czech")
                    {
                        return "Zvolené skupiny:";
                    }
                }
                else
                {
                    return "Zvolené skupiny:";
                }
            }
            return "Zvolené skupiny:";
        }

        /// <summary>
        /// Two-line failure text for a command that could not be sent, split by \n. The Russian and
        /// Czech variants carry extra spaces around the break or at the end.
        /// </summary>
        public string getSendingOfCommandFailedText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Sending of command failed.\nPlease repeat sending again.";
                    }
                    if (str == "Russian")
                    {
                        return "Отправить комманду неудалось.\nПовторьте отправление. ";
                    }
                    if (str == "Czech")
                    {
                        return "Odesílání příkazu selhalo. \nProsím zopakujte odeslání ještě jednou.";
                    }
                }
                else
                {
                    return "Odosielanie príkazu zlyhalo.\nProsím zopakujte odoslanie ešte raz.";
                }
            }
            return "Odosielanie príkazu zlyhalo.\nProsím zopakujte odoslanie ešte raz.";
        }

        /// <summary>
        /// Caption for sending the regulation command. Its failure message comes from the
        /// sending-failure getter just above.
        /// </summary>
        public string getSendRegulationButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Send command";
                    }
                    if (str == "Russian")
                    {
                        return "Отправить код";
                    }
                    if (str == "Czech")
                    {
                        return "Odeslat příkaz";
                    }
                }
                else
                {
                    return "Odoslať príkaz";
                }
            }
            return "Odoslať príkaz";
        }

        /// <summary>
        /// Label for the serial port selector in the communication settings, ending with a colon.
        /// Slovak and Czech share the text.
        /// </summary>
        public string getSerialPortLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Serial port:";
                    }
                    if (str == "Russian")
                    {
                        return "Серийный порт:";
                    }
                    if (str == "Czech")
                    {
                        return "Sériový port:";
                    }
                }
                else
                {
                    return "Sériový port:";
                }
            }
            return "Sériový port:";
        }

        /// <summary>
        /// Caption for setting a reference, separate from the save-reference caption. Its failure
        /// text comes from the setting-failure getter.
        /// </summary>
        public string getSetReferenceButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Set reference";
                    }
                    if (str == "Russian")
                    {
                        return "Настройка референции";
                    }
                    if (str == "Czech")
                    {
                        return "Nastavit referenci";
                    }
                }
                else
                {
                    return "Nastaviť referenciu";
                }
            }
            return "Nastaviť referenciu";
        }

        /// <summary>
        /// Caption for the Settings menu. The communication, language and reaction-speed entries
        /// use their own getters.
        /// </summary>
        public string getSettingsToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Settings";
                    }
                    if (str == "Russian")
                    {
                        return "Настройки";
                    }
                    if (str == "Czech")
                    {
                        return "Nastavení";
                    }
                }
                else
                {
                    return "Nastavenia";
                }
            }
            return "Nastavenia";
        }

        /// <summary>
        /// Name of the Slovak language, written in the active language. Slovak, Czech, null and
        /// unknown names all return the same word.
        /// </summary>
        public string getSlovakLanguageText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Slovak";
                    }
                    if (str == "Russian")
                    {
                        return "Словацкий";
                    }
                    if (str == "Czech")
                    {
                        return "Slovenský";
                    }
                }
                else
                {
                    return "Slovenský";
                }
            }
            return "Slovenský";
        }

        /// <summary>
        /// Caption for the reaction-speed menu entry. The computer-performance captions come from
        /// two separate getters.
        /// </summary>
        public string getSpeedOfReactionToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Reaction speed";
                    }
                    if (str == "Russian")
                    {
                        return "Скорость отзыва";
                    }
                    if (str == "Czech")
                    {
                        return "Rychlost odezvy";
                    }
                }
                else
                {
                    return "Rýchlosť odozvy";
                }
            }
            return "Rýchlosť odozvy";
        }

        /// <summary>
        /// Caption for clearing every group checkbox. It differs from the erase captions, whose
        /// confirmation text refers to removing groups.
        /// </summary>
        public string getUnselectAllGroupsButtonText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Uncheck all groups";
                    }
                    if (str == "Russian")
                    {
                        return "Отменить все группы";
                    }
                    if (str == "Czech")
                    {
                        return "Odznačit všechny skupiny";
                    }
                }
                else
                {
                    return "Odznačiť všetky skupiny";
                }
            }
            return "Odznačiť všetky skupiny";
        }

        /// <summary>
        /// Heading for the first block of change notes. The version number is part of the literal
        /// in every branch, so it does not follow any other value.
        /// </summary>
        public string getUpdate1LabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Changes made in version 1.2.1.0:";
                    }
                    if (str == "Russian")
                    {
                        return "Изменения в версии 1.2.1.0:";
                    }
                    if (str == "Czech")
                    {
                        return "Změny vo verzi 1.2.1.0:";
                    }
                }
                else
                {
                    return "Zmeny vo verzii 1.2.1.0:";
                }
            }
            return "Zmeny vo verzii 1.2.1.0:";
        }

        /// <summary>
        /// Body of the first change-note block. The \n breaks and the leading spaces lay it out as
        /// an indented, multi-line list, so it needs a multi-line label.
        /// </summary>
        public string getUpdate1TextLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "- Added option to change ballast ID\n   (supports demodulator's software: P1V10D2I)\n- Added additional functions for PVR:\n   work with groups, dimming using ballast ID, assignation of ID,\n   setting of reference  (some functions supports\n   only demodulator's software H16LEDPVR philips 100W VW)";
                    }
                    if (str == "Russian")
                    {
                        return "- Добавление возможности замены ID балласта\n   (поддерживает версию диммера: P1V10D2I)\n-Добавление других функций для PVR:\n   работа с группами,диммирование через ID,создание ID,\n   настройка референции  (нект.функции поддерживает\n  только обеспечение H16LEDPVR philips 100W VW)";
                    }
                    if (str == "Czech")
                    {
                        return "- Doplnění možnosti změny ID předřadníku\n (podporuje software demodulátoru P1V10D2I)\n-Doplnění dalších funkcí pro PVR:\n práce se skupinami, regulace přes ID, přiřazení ID,\n nastavení reference (některé funkce podporuje\n pouze software H16LEDPVR philips 100W VW) ";
                    }
                }
                else
                {
                    return "- Doplnenie možnosti zmeny ID predradníka\n  (podporuje softvér demodulátora P1V10D2I)\n- Doplnenie ďalších funkcií pre PVR:\n   práca so skupinami, regulácia cez ID, priradenie ID,\n   nastavenie referencie  (niektoré funkcie podporuje\n   iba softvér H16LEDPVR philips 100W VW)";
                }
            }
            return "- Doplnenie možnosti zmeny ID predradníka\n  (podporuje softvér demodulátora P1V10D2I)\n- Doplnenie ďalších funkcií pre PVR:\n   práca so skupinami, regulácia cez ID, priradenie ID,\n   nastavenie referencie  (niektoré funkcie podporuje\n   iba softvér H16LEDPVR philips 100W VW)";
        }

        /// <summary>
        /// Heading for the second change-note block, with its version number written into each
        /// literal.
        /// </summary>
        public string getUpdate2LabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Changes made in version 1.2.2.0:";
                    }
                    if (str == "Russian")
                    {
                        return "Изменения версии 1.2.2.0:";
                    }
                    if (str == "Czech")
                    {
                        return "Změny vo verzi 1.2.2.0:";
                    }
                }
                else
                {
                    return "Zmeny vo verzii 1.2.2.0:";
                }
            }
            return "Zmeny vo verzii 1.2.2.0:";
        }

        /// <summary>
        /// Body of the second change-note block, a single line starting with a dash in every
        /// language.
        /// </summary>
        public string getUpdate2TextLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "- Corrected translation table for PVR";
                    }
                    if (str == "Russian")
                    {
                        return "- Коррекция таблицы перевода для PVR";
                    }
                    if (str == "Czech")
                    {
                        return "- Úprava převodní tabulky pro PVR";
                    }
                }
                else
                {
                    return "- Úprava prevodovej tabuľky pre PVR";
                }
            }
            return "- Úprava prevodovej tabuľky pre PVR";
        }

        /// <summary>
        /// Heading for the third change-note block. Its version literal matches the one in the
        /// version label at the end of the class, so changing the program version means editing
        /// both getters.
        /// </summary>
        public string getUpdate3LabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Changes made in version 1.2.3.3:";
                    }
                    if (str == "Russian")
                    {
                        return "Изменения в версии 1.2.3.3:";
                    }
                    if (str == "Czech")
                    {
                        return "Změny vo verzi 1.2.3.3:";
                    }
                }
                else
                {
                    return "Zmeny vo verzii 1.2.3.3:";
                }
            }
            return "Zmeny vo verzii 1.2.3.3:";
        }

        /// <summary>
        /// Body of the third change-note block. Its two dash-prefixed lines are separated by \n.
        /// </summary>
        public string getUpdate3TextLabelText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "- Added languages: English, Russian, Czech\n- Added slider for sending dimming commands";
                    }
                    if (str == "Russian")
                    {
                        return "- Дополнение языков: Английский,Русский,Чешский\n- Дополнение скользящей кнопки пуска отправления регулирующих инструкций ";
                    }
                    if (str == "Czech")
                    {
                        return "- Doplnění jazyků: Anglický, Ruský, Český\n- Doplnění posuvníku pro odesílání regulačních příkazů";
                    }
                }
                else
                {
                    return "- Doplnenie jazykov: Anglický, Ruský, Český\n- Doplnenie posuvného ovládača odosielania regulačných príkazov";
                }
            }
            return "- Doplnenie jazykov: Anglický, Ruský, Český\n- Doplnenie posuvného ovládača odosielania regulačných príkazov";
        }

        /// <summary>
        /// Caption for the menu entry that shows the change notes. It returns only the caption, not
        /// the note text.
        /// </summary>
        public string getUpdateInfoToolStripMenuItemText(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "Update info";
                    }
                    if (str == "Russian")
                    {
                        return "Апдейт версии";
                    }
                    if (str == "Czech")
                    {
                        return "Změny vo verzi";
                    }
                }
                else
                {
                    return "Zmeny vo verzii";
                }
            }
            return "Zmeny vo verzii";
        }

        /// <summary>
        /// Version caption for the program. The version number is a literal repeated in each branch
        /// and in the fallback, so all five must be updated together, along with the third
        /// change-note heading.
        /// </summary>
        public string getVersionLabel(string language)
        {
            string str = language;
            if (str != null)
            {
                if (!(str == "Slovak"))
                {
                    if (str == "English")
                    {
                        return "E-Controller version: 1.2.3.3";
                    }
                    if (str == "Russian")
                    {
                        return "E-Controller версия: 1.2.3.3";
                    }
                    if (str == "Czech")
                    {
                        return "E-Controller verze: 1.2.3.3";
                    }
                }
                else
                {
                    return "E-Controller verzia: 1.2.3.3";
                }
            }
            return "E-Controller verzia: 1.2.3.3";
        }
    }
}
