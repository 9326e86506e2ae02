using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml.Serialization;

namespace Dorlario.HoningHMI.Controls
{
    /// <summary>
    /// Settings of all input fields with an ID, kept in a file in the working directory in the
    /// same form as AccessPermissions.Settings.
    /// </summary>
    public class ControlSettingsCollection : List<ControlSettings>
    {
        public static string Filename = "Dorlario.HoningHMI.Controls.ControlSettings.xml";

        #region Laden / Speichern
        public static ControlSettingsCollection Load()
        {
            try
            {
                if (File.Exists(ControlSettingsCollection.Filename))
                {
                    string s;
                    using (BinaryReader reader = new BinaryReader(File.OpenRead(ControlSettingsCollection.Filename)))
                    {
                        s = reader.ReadString();
                    }
                    string xml = Encoding.UTF8.GetString(Convert.FromBase64String(s));
                    return (ControlSettingsCollection)new XmlSerializer(typeof(ControlSettingsCollection)).Deserialize(new StringReader(xml));
                }
            }
            catch
            {
            }

            return new ControlSettingsCollection();
        }

        public void Save()
        {
            try
            {
                StringWriter sw = new StringWriter();
                new XmlSerializer(typeof(ControlSettingsCollection)).Serialize(sw, this);
                using (BinaryWriter writer = new BinaryWriter(File.Create(ControlSettingsCollection.Filename)))
                {
                    writer.Write(Convert.ToBase64String(Encoding.UTF8.GetBytes(sw.ToString())));
                }
            }
            catch
            {
            }
        }
        #endregion

        /// <summary>
        /// Null when no field has stored settings under this ID.
        /// </summary>
        public ControlSettings Query(int id)
        {
            return this.Find(settings => settings.ID == id);
        }

        /// <summary>
        /// Replaces the entry with the same ID where Equals finds a difference, and saves.
        /// </summary>
        public void Set(ControlSettings settings)
        {
            ControlSettings old = this.Query(settings.ID);
            if (old != null && old.Equals(settings))
                return;

            this.Remove(old);
            this.Add(settings);
            this.Save();
        }
    }
}
