/*
 * Holds the access settings: two protection switches, the encrypted user and admin passwords, the
 * auto-logout time in milliseconds, a developer flag and the user list with rights. Save turns the
 * whole object into XML with XmlSerializer, encodes it as UTF-8 and then Base64, and writes it as
 * one BinaryWriter string. Load reverses these steps, or returns a fresh object with defaults when
 * the file is missing or cannot be read. Most setters call Save, which raises
 * ProtectionStatusEvent and rewrites the file. While Load runs, the static saveLocked flag keeps
 * these setter calls from writing and keeps the constructor from adding default users.
 */
using System;
using System.Text;
using System.IO;
using System.Xml.Serialization;

namespace Dorlario.HoningHMI.Controls.AccessPermissions
{
	/// <summary>
	/// Einstellungen der Zugriffsverwaltung
	/// </summary>
	public class Settings
	{
		/// <summary>
		/// A bare file name, so it resolves against the process's current directory.
		/// </summary>
		public static string Filename = "Dorlario.HoningHMI.Controls.AccessPermissions.Settings.xml";
		/// <summary>
		/// Static, so it is shared by every instance; it is true only while Load is reading the
		/// file.
		/// </summary>
		private static bool saveLocked = false;

		private bool passwordProtectionEnabled;
        private bool userManagementEnabled;
        private string password;
        private string adminPassword;
        private int time;
        private bool specialPermission;
        private ProtectionLevelCollection protectionLevels = null;

		/// <summary>
		/// Being the only constructor, it is used both for fresh defaults and by the deserializer.
		/// Values found in the file overwrite these fields, and values missing from the file keep
		/// them.
		/// </summary>
		private Settings()
		{
            passwordProtectionEnabled = true;
            userManagementEnabled     = true;
            password                  = CryptoLib.CryptString("mtx");
            adminPassword             = CryptoLib.CryptString("mtx2");
            time                      = 300000;  // 5 Minuten
            specialPermission         = false;

            protectionLevels = new ProtectionLevelCollection();
            // While Load reads the file, the saved users are the list; the defaults stay out.
            if (Settings.saveLocked)
                return;
            // The Rights values grow as bitmasks: 1, 15 (0xF), 4095 (0xFFF), 32767 (0x7FFF) and
            // 65535 (0xFFFF). Each level's bits include all bits of the level before it.
            protectionLevels.Add(new ProtectionLevel
            {
                UserName= "Production",
                Password= CryptoLib.CryptString("Production"),
                Rights =  1
            });
            protectionLevels.Add(new ProtectionLevel
            {
                UserName= "Operator",
                Password= CryptoLib.CryptString("Operator"),
                Rights =  15
            });
            protectionLevels.Add(new ProtectionLevel
            {
                UserName= "Setter",
                Password= CryptoLib.CryptString("Setter"),
                Rights =  4095
            });
            protectionLevels.Add(new ProtectionLevel
            {
                UserName= "Service",
                Password= CryptoLib.CryptString("Service"),
                Rights =  32767
            });
            protectionLevels.Add(new ProtectionLevel
            {
                UserName= "AdminDorlario",
                Password= CryptoLib.CryptString("mtx"),
                Rights =  65535
            });
		}

		/// <summary>
		/// Einstellungen laden
		/// </summary>
		/// <returns></returns>
		public static Settings Load()
		{

			try
			{
				if(File.Exists(Settings.Filename))
				{
					// The flag is raised before deserializing, since the serializer assigns each
					// property and those setters would otherwise call Save mid-load.
					Settings.saveLocked = true;

					string s;
					// BinaryReader.ReadString reads the length-prefixed string that
					// BinaryWriter.Write(string) produced in Save.
					using (FileStream stream = new FileStream(Settings.Filename, FileMode.Open, FileAccess.Read))
						s = new BinaryReader(stream).ReadString();

					// Save's steps in reverse: Base64 to UTF-8 bytes, then to XML text.
					byte[] bytesA = Convert.FromBase64String(s);
					string s2 = Encoding.UTF8.GetString(bytesA);

					XmlSerializer xmlSerializer = new XmlSerializer(typeof(Settings));
					StringReader sr = new StringReader(s2);
					// Returning from inside try still runs finally, so the flag is reset.
					return (Settings)xmlSerializer.Deserialize(sr);
				}
			}
			catch (Exception ex)
			{
				// A damaged file is kept beside the defaults, which the next change saves in its place.
				System.Diagnostics.Trace.WriteLine("Settings.Load: " + ex.Message);
				// Copy overwrites any older backup, and a failed copy is ignored so Load can still
				// return defaults.
				try { File.Copy(Settings.Filename, Settings.Filename + ".bak", true); } catch { }
			}
			finally
			{
				// Runs on every path, including a missing file, where the flag was never set.
				Settings.saveLocked = false;
			}

			// Reached when the file is missing or reading it failed.
			return new Settings();
		}

		/// <summary>
		/// Properties speichern
		/// </summary>
		public void Save()
		{
            // The event fires before the lock check. So listeners are notified even for setter
            // calls made by the deserializer, and with no subscribers nothing is raised.
            StaticEvents.ProtectionStatusEvent?.Invoke(this, new ProtectionStatusEventArgs(eChangedType.SettingsChanged));

            if (Settings.saveLocked)
                return;

			// Every exception is swallowed. A failed write leaves the in-memory value changed and
			// the file as it was, or truncated if it failed after the FileMode.Create open.
			try
			{
				XmlSerializer serializer = new XmlSerializer(typeof(Settings));
				StringWriter sw = new StringWriter(new StringBuilder());
				serializer.Serialize (sw, this);
				string xml = sw.ToString();

				string sb64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(xml));

				// FileMode.Create replaces the whole file, and the length-prefixed string written
				// here is what Load reads back.
				FileStream stream = new FileStream(Settings.Filename, FileMode.Create);
				new BinaryWriter(stream).Write(sb64);
				stream.Close();
			}
			catch
			{
			}
		}

        /// <summary>
        /// Passwortschutz aktiviert und gesperrt
        /// </summary>
        public bool PasswordProtectionEnabled
        {
            get { return passwordProtectionEnabled;  }
            // Every assignment saves, even when the value is unchanged.
            set { passwordProtectionEnabled = value; Save(); }
        }

        /// <summary>
        /// Benutzerverwaltung aktiviert und gesperrt
        /// </summary>
        public bool UserManagementnEnabled
        {
            get { return userManagementEnabled;  }
            set { userManagementEnabled = value; Save(); }
        }

        /// <summary>
        /// Passwort
        /// </summary>
		public string Password
		{
			get
			{
                return password;
			}
			set
			{
                password = value;
				Save();
			}
		}

        /// <summary>
        /// Passwort
        /// </summary>
		public string AdminPassword
        {
			get
			{
                return adminPassword;
			}
			set
			{
                adminPassword = value;
				Save();
			}
        }

        /// <summary>
        /// Zeitpunkt für Login automatisch ausloggen
        /// </summary>
        public int Time { 
            get 
            { 
                return time; 
            }
            set
            {
                time = value;
                Save();
            }
        }

        /// <summary>
        /// Sonderfreigabe für Entwickler
        /// </summary>
        public bool SpecialPermission
        {
            get
            {
                return specialPermission;
            }
            set
            {
                // Unlike the other setters this one does not save. As a public read/write property
                // it is still written to the file whenever another setter next saves.
                specialPermission = value;
            }
        }

        /// <summary>
        /// Liste mit Protektionlevel und derem Zugriffsverhalten
        /// </summary>
        public ProtectionLevelCollection ProtectionLevels 
        { 
            get 
            { 
                return protectionLevels; 
            }
            set
            {
                // Replacing the list does not save, and changes made inside the collection are not
                // saved here either.
                protectionLevels = value;
            }
        }
    }
}
