/*
 * Starts the desktop application: a single-instance check, thread culture setup, an optional .hub
 * file path from the command line, then a splash form followed by the main form, each in its own
 * message loop. Shared state lives in public static fields that other code reads through Program:
 * the localized string table, the chosen file path, the USB watcher and the two forms. The static
 * constructor builds the string table and the watcher before Main's body runs, so both exist even
 * when another instance is found and Main returns at once. fillStrings maps the parent language of
 * the current culture to one localized resource class and copies the same ten strings from it.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using System.Globalization;
using System.Threading;
using System.IO;
using QuadeTra.Properties;
using QuadeTra.languages;
using System.Drawing;

namespace QuadeTra {
    static class Program {
        /// <summary>
        /// The logger takes its name from Program's type, found by reflection on the currently
        /// running member.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Localized UI text keyed by resource name, such as "TxtFilter" or "menuItemExit". It is
        /// filled once by fillStrings in the static constructor, and every language branch adds the
        /// same ten keys, so lookups by these keys do not depend on the language.
        /// </summary>
        public static Hashtable strings;

        /// <summary>
        /// Holds the path of the .hub file passed as the first command-line argument. It stays the
        /// empty string when no argument was given or the argument's extension is not .hub.
        /// </summary>
        public static string sketchPath = "";
        /// <summary>
        /// Created in the static constructor, before Main's single-instance check runs.
        /// </summary>
        public static QuadeTra.USBWatcher usbWatcher;
        /// <summary>
        /// Assigned in Main before either message loop starts, and null until then.
        /// </summary>
        public static QuadeTra.MainForm mainForm;
        /// <summary>
        /// Constructed right after mainForm, because its constructor takes the main form's bounds.
        /// </summary>
        public static QuadeTra.UpdateSketch updateForm;

        /// <summary>
        /// Loaded once from the embedded resources when the type initializes, so every reader
        /// shares the same Image instance.
        /// </summary>
        public static readonly Image imgHubConnected = Properties.Resources.icon_connected;
        public static readonly Image imgHubNotConnected = Properties.Resources.icon_not_connected;

        /// <summary>
        /// Parsed once from HTML hex notation; "#D0021B" gives R=208, G=2, B=27.
        /// </summary>
        public static readonly Color redColor = System.Drawing.ColorTranslator.FromHtml("#D0021B");
        public static readonly Color greenColor = System.Drawing.ColorTranslator.FromHtml("#61B10B");

        /// <summary>
        /// Runs before Main's body, because Main is a static member of this class. This means
        /// fillStrings sees the culture the process started with, before Main sets the thread
        /// cultures. The watcher is also created even in a second instance that exits at once.
        /// </summary>
        static Program() {
            strings = fillStrings();
            sketchPath = "";
            usbWatcher = new USBWatcher();
        }
        
        /// <summary>
        /// Reports true when any other process has the same name as this one. This also matches an
        /// unrelated program that happens to share the executable name.
        /// </summary>
        private static bool AlreadyRunning() {
            System.Diagnostics.Process proc = System.Diagnostics.Process.GetCurrentProcess();
            System.Diagnostics.Process[] procByName = System.Diagnostics.Process.GetProcessesByName(proc.ProcessName);
            log.Debug("Current proccess: " + proc.ProcessName);
            foreach (System.Diagnostics.Process erProc in procByName) {
                // The name comparison always matches, because the list was fetched by this name.
                // The Id check is what keeps the current process from counting as a duplicate.
                if (proc.ProcessName == erProc.ProcessName && proc.Id != erProc.Id) {
                    log.Info("Another instance of this process is already running: " + erProc.Id);
                    return true;
                }
            }
            return false;
        }

        /**
        * Main entry point for the program. 
        */
        [STAThread]
        static void Main(string[] args) {
            // A second instance exits silently, with only a log entry, before any culture or
            // window setup.
            if (AlreadyRunning()) {
                return;
            }
            
            log.Debug("Starting app...");
            
            // CreateSpecificCulture turns a neutral name into a specific culture, for example "fr"
            // into "fr-FR". A name that is already specific, such as "de-AT", stays as it is.
            CultureInfo userCultureInfo = CultureInfo.CreateSpecificCulture(CultureInfo.CurrentCulture.Name);
            Thread.CurrentThread.CurrentCulture = userCultureInfo;
            Thread.CurrentThread.CurrentUICulture = userCultureInfo;
            // This also makes threads created later use the same UI culture. Their formatting
            // culture is not changed here.
            CultureInfo.DefaultThreadCurrentUICulture = userCultureInfo;

            log.Debug("User language is: " + userCultureInfo);

            // Both calls must run before any window is created; SetCompatibleTextRenderingDefault
            // throws once a control exists. That is why they come before the forms are constructed
            // in the try block.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            
            try {
                
                // Only the first argument is examined, and any further arguments are ignored.
                if(args.Length > 0){
                    // The comparison is ordinal and ignores case, so "Demo.HUB" is accepted.
                    // "demo.hub.txt" is rejected because its extension is ".txt".
                    if (string.Equals(Path.GetExtension(args[0]), ".hub", StringComparison.OrdinalIgnoreCase)) {
                        sketchPath = args[0];
                    } else {
                        log.Debug(Path.GetFileName(args[0]) + " is not a valid format file.");
                        sketchPath = "";
                    }
                }
                
                // Assign global program variables
                mainForm = new QuadeTra.MainForm();
                // Rectangle is a struct, so the update form receives the main form's bounds as
                // they are at this moment, before the main form has been shown.
                updateForm = new UpdateSketch(mainForm.Bounds);
                
                // Display splash form while starting up
                SplashScreen splashScreen = new SplashScreen();
                // Blocks until the splash form closes. The main form already exists at this point
                // but is not shown until the next Run call.
                Application.Run(splashScreen);
                // The splash loop takes the UI synchronization context with it when it ends;
                // without it, awaits in the main loop's handlers resume on a pool thread.
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                // This second message loop returns when the main form closes, and Main ends after
                // it.
                Application.Run(mainForm);
            } catch (System.Exception ex) {
                // Any exception thrown out of form construction or either Run call is logged as
                // fatal, and the program ends without showing the user a message.
                log.Fatal("Uncaught program exception", ex);
                return;
            }
        }
        
        /** Calculate program app current version */
        public static string CurrentVersion {
            get {
                return Assembly.GetEntryAssembly().GetName().Version.ToString();
            }
        }
        

        /// <summary>
        /// Builds a new table on each call from one localized resource class. The class is chosen
        /// by the lowercased parent name of the current culture. Hashtable.Add throws on a
        /// duplicate key, so each branch must add each of the ten keys exactly once.
        /// </summary>
        public static Hashtable fillStrings(){
            Hashtable lStrings = new Hashtable();
            // The parent of a specific culture is its language: "de-AT" gives "de" and "nl-BE"
            // gives "nl". A neutral or invariant current culture has the invariant culture as its
            // parent, whose name is empty, so it falls to the default case.
            switch ((new CultureInfo(CultureInfo.CurrentCulture.Name, false)).Parent.Name.ToLower()) {
                case "en":
                    // In every branch, ProgramName comes from the base Locale class, so the
                    // program name is never translated.
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale.TxtFilter);
                    lStrings.Add("menuItemExit", Locale.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale.TxtChooseTitle);
                    lStrings.Add("LblStatus_notConnected", Locale.LblStatus_notConnected);
                    lStrings.Add("LblWarning_noDisconnect", Locale.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale.LblWarning_furtherInstruct);
                    
                    break;
                case "de":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_DE.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_DE.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_DE.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_DE.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_DE.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_DE.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_DE.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_DE.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_DE.LblStatus_notConnected);
                    
                    break;
                case "da":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_DA.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_DA.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_DA.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_DA.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_DA.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_DA.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_DA.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_DA.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_DA.LblStatus_notConnected);
                    
                    break;
                case "es":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_ES.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_ES.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_ES.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_ES.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_ES.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_ES.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_ES.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_ES.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_ES.LblStatus_notConnected);
                    
                    break;
                case "fi":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_FI.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_FI.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_FI.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_FI.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_FI.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_FI.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_FI.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_FI.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_FI.LblStatus_notConnected);
                    
                    break;
                case "fr":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_FR.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_FR.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_FR.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_FR.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_FR.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_FR.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_FR.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_FR.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_FR.LblStatus_notConnected);
                    
                    break;
                case "it":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_IT.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_IT.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_IT.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_IT.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_IT.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_IT.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_IT.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_IT.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_IT.LblStatus_notConnected);
                    
                    break;
                case "nl":
                    // The switch has already narrowed the language to Dutch. The specific culture
                    // name then picks the Belgian table for "nl-BE" and the general Dutch table
                    // for any other Dutch culture, such as "nl-NL".
                    if (Thread.CurrentThread.CurrentCulture.Name.ToLower().Equals("nl-be")) {
                        lStrings.Add("ProgramName", Locale.ProgramName);
                        lStrings.Add("LblGlobalStatus_ready", Locale_NL_BE.LblGlobalStatus_ready);
                        lStrings.Add("TxtFilter", Locale_NL_BE.TxtFilter);
                        lStrings.Add("menuItemExit", Locale_NL_BE.menuItemExit);
                        lStrings.Add("LblStatus_lblHubUpdated", Locale_NL_BE.LblStatus_lblHubUpdated);
                        lStrings.Add("LblStatus_updating", Locale_NL_BE.LblStatus_updating);
                        lStrings.Add("TxtChooseTitle", Locale_NL_BE.TxtChooseTitle);
                        lStrings.Add("LblWarning_noDisconnect", Locale_NL_BE.LblWarning_noDisconnect);
                        lStrings.Add("LblWarning_furtherInstruct", Locale_NL_BE.LblWarning_furtherInstruct);
                        lStrings.Add("LblStatus_notConnected", Locale_NL_BE.LblStatus_notConnected);
                    } else {
                        lStrings.Add("ProgramName", Locale.ProgramName);
                        lStrings.Add("LblGlobalStatus_ready", Locale_NL.LblGlobalStatus_ready);
                        lStrings.Add("TxtFilter", Locale_NL.TxtFilter);
                        lStrings.Add("menuItemExit", Locale_NL.menuItemExit);
                        lStrings.Add("LblStatus_lblHubUpdated", Locale_NL.LblStatus_lblHubUpdated);
                        lStrings.Add("LblStatus_updating", Locale_NL.LblStatus_updating);
                        lStrings.Add("TxtChooseTitle", Locale_NL.TxtChooseTitle);
                        lStrings.Add("LblWarning_noDisconnect", Locale_NL.LblWarning_noDisconnect);
                        lStrings.Add("LblWarning_furtherInstruct", Locale_NL.LblWarning_furtherInstruct);
                        lStrings.Add("LblStatus_notConnected", Locale_NL.LblStatus_notConnected);
                    }                    
                    
                    break;
                // Only a parent named "nb" selects the Norwegian table. Any other parent name,
                // such as "nn", reaches the default English branch.
                case "nb":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_NO.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_NO.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_NO.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_NO.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_NO.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_NO.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_NO.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_NO.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_NO.LblStatus_notConnected);

                    break;
                case "pt":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_PT.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_PT.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_PT.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_PT.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_PT.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_PT.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_PT.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_PT.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_PT.LblStatus_notConnected);

                    break;
                case "sv":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_SV.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_SV.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_SV.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_SV.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_SV.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_SV.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_SV.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_SV.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_SV.LblStatus_notConnected);
                    
                    break;
                // These two cases match only when the parent name, after lowercasing, is exactly
                // "zh-cht" or "zh-chs". Any other Chinese parent name falls to the default branch.
                case "zh-cht":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_ZH_TW.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_ZH_TW.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_ZH_TW.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_ZH_TW.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_ZH_TW.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_ZH_TW.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_ZH_TW.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_ZH_TW.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_ZH_TW.LblStatus_notConnected);

                    break;
                case "zh-chs":
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale_ZH_CN.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale_ZH_CN.TxtFilter);
                    lStrings.Add("menuItemExit", Locale_ZH_CN.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale_ZH_CN.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale_ZH_CN.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale_ZH_CN.TxtChooseTitle);
                    lStrings.Add("LblWarning_noDisconnect", Locale_ZH_CN.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale_ZH_CN.LblWarning_furtherInstruct);
                    lStrings.Add("LblStatus_notConnected", Locale_ZH_CN.LblStatus_notConnected);

                    break;
                // Any language without its own case gets the English strings, as does a neutral or
                // invariant current culture. The entries are the same as in the "en" branch.
                default:
                    lStrings.Add("ProgramName", Locale.ProgramName);
                    lStrings.Add("LblGlobalStatus_ready", Locale.LblGlobalStatus_ready);
                    lStrings.Add("TxtFilter", Locale.TxtFilter);
                    lStrings.Add("menuItemExit", Locale.menuItemExit);
                    lStrings.Add("LblStatus_lblHubUpdated", Locale.LblStatus_lblHubUpdated);
                    lStrings.Add("LblStatus_updating", Locale.LblStatus_updating);
                    lStrings.Add("TxtChooseTitle", Locale.TxtChooseTitle);
                    lStrings.Add("LblStatus_notConnected", Locale.LblStatus_notConnected);
                    lStrings.Add("LblWarning_noDisconnect", Locale.LblWarning_noDisconnect);
                    lStrings.Add("LblWarning_furtherInstruct", Locale.LblWarning_furtherInstruct);
                    
                    break;
            }
            // Program.strings keeps this table. A later call builds a separate table and does not
            // change the stored one unless the caller assigns it.
            return lStrings;
        }
        
        // Convert a Windows locale ID into a language ID.
        // https://msdn.microsoft.com/en-us/library/ms776294.aspx. LOCALE_SLANGUAGE used in GetLocalInfo requires a
        // "langauge" locale ID. This method converts from a lcid to a langauge lcid
        public static int makeLangId(int lcid) {
            // Masks and shift based on Table The Language Identifier.
            // 0xFC00 masks the final 6 bits which are the sub id
            // 0x3FF masks first 10 bits which are the primary language.
            return (lcid & 0xFC00) >> 10 << 10 | (lcid & 0x3FF);
        }
    }
}
