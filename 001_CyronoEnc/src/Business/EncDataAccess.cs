/*
 * Keeps one shared instance that loads an XML export file, checks its header version, decrypts it
 * when needed, deserializes it into an UnzippedFrame and logs a teacher in against the teacher
 * list inside it. A successful LoadData builds the service objects over parts of the loaded data.
 * The header properties and those services all read FileContent, so they only work between a
 * successful load and Logout. SaveAs serializes FileContent back to XML, zips and encrypts it with
 * the key part kept from LoadData, and writes it, raising PrepareSave before and SaveCompleted
 * after, so LoadData must run before any save.
 */
using Cyrono.Enc.Business.Service;
using Cyrono.Enc.Encryption;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml;
using System.Xml.Serialization;
using Telerik.Windows.Controls;

namespace Cyrono.Enc.Business
{
    public class EncDataAccess
    {
        /// <summary>
        /// checkVersion accepts a file only when its header version equals this or VERSION exactly,
        /// compared as strings.
        /// </summary>
        private const string KOMPATIBLE_VERSION = "12.0";

        public const string VERSION = "12.0";

        /// <summary>
        /// Created lazily on the first read of Instance; the private constructor leaves that getter
        /// as the only way to get an object.
        /// </summary>
        private static EncDataAccess instance;

        /// <summary>
        /// Raised first in SaveAs, before FileContent is serialized, so handlers can still write
        /// pending edits into it.
        /// </summary>
        public event EventHandler PrepareSave;

        /// <summary>
        /// Raised from the finally block around the file write, so it fires whether writing
        /// succeeded or failed, but not if serialization throws before that block.
        /// </summary>
        public event EventHandler SaveCompleted;

        public string Version
        {
            // Like the other header properties, this throws a NullReferenceException while
            // FileContent is null, that is before a load or after Logout.
            get { return this.FileContent.Export.Header.Version; }
        }

        public Guid? PersonalUid
        {
            get
            {
                // Yields null when the header text is not a parseable Guid.
                if (Guid.TryParse(this.FileContent.Export.Header.PersonalUid, out Guid result))
                {
                    return result;
                }
                return null;
            }
        }

        public bool IstIGS
        {
            get { return this.FileContent.Export.Header.IstIGS; }
        }

        public bool HasKursDifferenzierung
        {
            get { return this.FileContent.Export.Header.HasKursDifferenzierung; }
        }

        public Int32 HalbjahrId
        {
            get { return this.FileContent.Export.Header.HalbjahrId; }
        }

        public DateTime GueltigBisDatum
        {
            get { return this.FileContent.Export.Header.GueltigBisDatum; }
        }

        public bool IsDecrypted
        {
            get { return this.FileContent.Export.Header.IsDecrypted; }
        }

        public UnzippedFrame FileContent { get; private set; }
        public EncConfigurationService EncConfigurationService { get { return _encConfigurationService; } }
        public CurrentUserDataService CurrentUserDataService { get { return _currentUserDataService; } }
        public KatalogService KatalogService { get { return _katalogService; } }
        public SchuelerService SchuelerService { get { return _schuelersService; } }
        public KursNotenerfassungService KursNotenerfassungService { get { return _kursNotenerfassungService; } }

        private bool fileIsEncrypted = true;
        /// <summary>
        /// Filled by GenUnPackKey in LoadData: element 0 is validated, used to decrypt the file and
        /// reused to encrypt on save; element 1 is compared with the teacher's stored password.
        /// </summary>
        private string[] pws;

        private EncConfigurationService _encConfigurationService = null;
        private SchuelerService _schuelersService;
        private KatalogService _katalogService;
        private CurrentUserDataService _currentUserDataService;
        private KursNotenerfassungService _kursNotenerfassungService;

        private EncDataAccess()
        {
        }

        public bool IsLoggedIn { get; private set; }

        public string FileName { get; private set; }

        public string UserLogin { get; private set; }

        public string UserName { get; private set; }

        public static EncDataAccess Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new EncDataAccess();
                }
                return instance;
            }
        }

        public ResultObject LoadData(string filename, string login, string pw)
        {
            // The caller's culture is restored in finally, so the temporary en-us culture does not
            // outlive the call, even on an early error return.
            CultureInfo tempCulture = CultureInfo.CurrentCulture;
            this.FileName = filename;
            this.IsLoggedIn = false;
            try
            {
                // Loading and deserializing run under one fixed culture, whatever the user's
                // settings are.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-us");
                this.pws = StringHandler.GenUnPackKey(pw);

                if (!StringHandler.IsPwValid(this.pws[0]))
                {
                    return ResultObject.Error("Das angegebene Passwort ist falsch.");
                }

                // The version is read from the raw document before any decryption, so the Version
                // element must be readable in the stored form.
                XmlDocument doc = this.LoadXmlDocument();
                if (!checkVersion(doc))
                {
                    return ResultObject.Error("Die Version der Daten passt nicht zu dieser Version " + KOMPATIBLE_VERSION + " des Notenclients.", "Fehler");
                }

                // Decrypts in place when needed; the same document object is returned.
                doc = this.LoadXmlDocument(this.pws[0], doc);

                XmlSerializer xs = new XmlSerializer(typeof(UnzippedFrame));
                using (StringReader stringReader = new StringReader(doc.OuterXml))
                {
                    using (XmlReader reader = XmlReader.Create(stringReader))
                    {
                        this.FileContent = (UnzippedFrame)xs.Deserialize(reader);
                    }
                }

                // The login is matched against Kuerzel ignoring case and the first match wins,
                // while the password check below uses a case-sensitive ordinal comparison.
                UnzippedFrameExportDataLehrer user = FileContent.Export.Data.Lehrer.FirstOrDefault(a => a.Kuerzel.Equals(login, StringComparison.InvariantCultureIgnoreCase));
                if (user != null)
                {
                    if (user.Passwort.Equals(this.pws[1]))
                    {
                        this.UserLogin = user.Kuerzel;
                        this.UserName = user.Nachname + ", " + user.Vorname;
                        this.IsLoggedIn = true;

                        // The services are built only after a good login;
                        // KursNotenerfassungService takes the user and catalog services, so it has
                        // to be created last.
                        _schuelersService = new SchuelerService(FileContent.Export.Data.Schueler);
                        _encConfigurationService = new EncConfigurationService(FileContent.Export.Data.EncConfiguration);
                        _katalogService = new KatalogService(FileContent.Export.Data.KatalogData, _encConfigurationService);
                        _currentUserDataService = new CurrentUserDataService(user);

                        _kursNotenerfassungService = new KursNotenerfassungService(_currentUserDataService.KursDatenService, KatalogService.StufeSemesterKursArtBenotungGesperrtService);
                    }
                    else
                    {
                        return ResultObject.Error("Das angegebene Passwort ist ungültig.");
                    }
                }
                else
                {
                    return ResultObject.Error("Der angegebene Benutzer ist falsch.");
                }
            }
            catch (Exception exc)
            {
                Console.Write(exc.ToString());
                this.IsLoggedIn = false;
                return ResultObject.Error("Unerwarteter Fehler");
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = tempCulture;
            }

            return ResultObject.OK();
        }

        /// <summary>
        /// Drops the loaded data and services, so the header properties and service getters are
        /// unusable again until the next LoadData.
        /// </summary>
        public void Logout()
        {
            this.IsLoggedIn = false;
            this.FileName = string.Empty;
            this.FileContent = null;
            this.UserLogin = string.Empty;
            _schuelersService = null;
            _encConfigurationService = null;
            _katalogService = null;
            _currentUserDataService = null;
            _kursNotenerfassungService = null;
        }

        public XmlDocument LoadXmlDocument(string pw, XmlDocument doc)
        {
            // An EncConfiguration node under Data is taken to mean the file is stored in plain
            // form; without it the document is decrypted and unzipped in place with pw.
            if (doc.SelectSingleNode("//Data/EncConfiguration") == null)
            {
                XmlHandler.DecryptAndUnzip(doc, pw);
                this.fileIsEncrypted = true;
            }
            else
            {
                this.fileIsEncrypted = false;
            }

            return doc;
        }

        public XmlDocument LoadXmlDocument()
        {
            var res = new XmlDocument();

            res.Load(this.FileName);
            return res;
        }

        private bool checkVersion(XmlDocument doc)
        {
            // The path starts at the document root; a missing node gives null, which counts as an
            // incompatible version.
            string netVersion = doc.SelectSingleNode("UnzippedFrame/Export/Header/Version")?.InnerText;
            if (string.IsNullOrEmpty(netVersion) || !(netVersion == KOMPATIBLE_VERSION || netVersion == VERSION))
            {
                return false;
            }
            return true;
        }

        public ResultObject Save()
        {
            // Overwrites the file that LoadData read.
            return SaveAs(this.FileName);
        }

        public ResultObject SaveAs(string fileName)
        {
            if (this.PrepareSave != null)
            {
                this.PrepareSave(this, new EventArgs());
            }

            XmlDocument doc = null;

            var xs = new XmlSerializer(typeof(UnzippedFrame));
            using (var stream = new MemoryStream())
            {
                xs.Serialize(stream, this.FileContent);
                // Rewinds the stream so the reader starts at the serialized XML rather than at its
                // end.
                stream.Position = 0;

                var settings = new XmlReaderSettings()
                {
                    IgnoreWhitespace = true
                };
                using (var reader = XmlReader.Create(stream, settings))
                {
                    doc = new XmlDocument();
                    doc.Load(reader);
                }
            }

            // Throws a NullReferenceException if LoadData never ran, since the key parts are only
            // set there.
            XmlHandler.ZipAndEncrypt(doc, this.pws[0]);

            try
            {
                // CreateText replaces any existing file at that path.
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.Write(doc.OuterXml);
                }

                return ResultObject.Info("Speichern erfolgreich.");
            }
            catch (Exception exc)
            {
                Console.Write(exc.ToString());
                return ResultObject.Error("Fehler beim Speichern.");
            }
            finally
            {
                if (this.SaveCompleted != null)
                {
                    this.SaveCompleted(this, new EventArgs());
                }
            }
        }

        public void UndoChanges()
        {
        }
    }
}
