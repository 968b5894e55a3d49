using System;
using System.Xml;
using System.Windows.Forms;

namespace easyTrack
{
    class ClsConfig
    {
        public static String ReadAppConfig(String key)
        {
            try
            {
                XmlDocument xml = new XmlDocument();
                // Loading with no resolver keeps external entities and DTDs in the config file
                // from being fetched.
                xml.XmlResolver = null;
                bool found = false;
                String value = "";
                // The path is the running executable plus ".config", so the file is the one next
                // to the exe, not a per-user copy.
                String fileName = Application.ExecutablePath + ".config";
                xml.Load(fileName);
                // Get the root element
                foreach (XmlElement el in xml.DocumentElement)
                {
                    // If it is the appSetting then loop through child Nodes
                    if (el.Name.Equals("appSettings"))
                    {
                        // Loop through the child nodes
                        foreach (XmlNode node in el.ChildNodes)
                        {
                            // If the child node is of type "Add" then this is the one containing key value pairs
                            if (node.Name.Equals("add"))
                            {
                                // if it contains the correct key then set found to true and retrieve the value
                                if (node.Attributes["key"].Value.Equals(key))
                                {
                                    found = true;
                                    // The scan does not stop on a match, so with duplicate keys
                                    // the last one in appSettings wins.
                                    value = node.Attributes["value"].Value;
                                }
                            }
                        }
                    }
                }
                // A missing key is reported with the same message as a broken file, so callers
                // cannot tell the two apart.
                if (found == false)
                    throw new Exception("Invalid config file");
                return value;
            }
            catch (Exception ex)
            {
                // Rethrowing as a plain Exception keeps only the message; the original type and
                // stack trace are lost.
                throw new Exception(ex.Message);
            }
        }

        public static void SaveConfig(String key, String value)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            String fileName = Application.ExecutablePath + ".config";
            xml.Load(fileName);
            foreach (XmlElement el in xml.DocumentElement)
            {
                // If it is the appSetting then loop through child Nodes
                if (el.Name.Equals("appSettings"))
                {
                    // Loop through the child nodes
                    foreach (XmlNode node in el.ChildNodes)
                    {
                        // If the child node is of type "Add" then this is the one containing key value pairs
                        if (node.Name.Equals("add"))
                        {
                            // if it contains the correct key then set the new value
                            if (node.Attributes["key"].Value.Equals(key))
                            {
                                // Only existing keys are updated; a key not already present in
                                // appSettings is silently not added.
                                node.Attributes["value"].Value = value;
                            }
                        }
                    }
                }
            }
            xml.Save(fileName);
        }
        
        /// <summary>
        /// Updates the four connection keys in one load and save, so the file is written once; keys
        /// absent from the file are left absent.
        /// </summary>
        public static void SaveConfig(String server, String db, String user, String pswd)
        {
            XmlDocument xml = new XmlDocument();
            xml.XmlResolver = null;
            String fileName = Application.ExecutablePath + ".config";
            xml.Load(fileName);
            foreach (XmlElement el in xml.DocumentElement)
            {
                // If it is the appSetting then loop through child Nodes
                if (el.Name.Equals("appSettings"))
                {
                    // Loop through the child nodes
                    foreach (XmlNode node in el.ChildNodes)
                    {
                        // If the child node is of type "Add" then this is the one containing key value pairs
                        if (node.Name.Equals("add"))
                        {
                            // set the value that matches the key
                            if (node.Attributes["key"].Value.Equals("Server"))
                                node.Attributes["value"].Value = server;

                            else if (node.Attributes["key"].Value.Equals("User"))
                                node.Attributes["value"].Value = user;

                            else if (node.Attributes["key"].Value.Equals("Password"))
                                node.Attributes["value"].Value = pswd;

                            else if (node.Attributes["key"].Value.Equals("Database"))
                                node.Attributes["value"].Value = db;
                        }
                    }
                }
            }
            xml.Save(fileName);
        }

        public static void WriteConnectionString(String cons)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            String fileName = Application.ExecutablePath + ".config";
            doc.Load(fileName);

            // The XPath searches the whole document and takes the first connectionStrings element
            // found.
            XmlNode node = doc.SelectSingleNode("//connectionStrings");

            if (node == null)
                throw new InvalidOperationException("connectionStrings section not found in config file.");
            try
            {
                XmlElement addElement =
                (XmlElement)node.SelectSingleNode("//add[@name='ConString']");

                if (addElement != null)
                {
                    addElement.SetAttribute("connectionString", cons);
                }

                else
                {
                    addElement = doc.CreateElement("add");
                    addElement.SetAttribute("name", "ConString");
                    addElement.SetAttribute("connectionString", cons);
                    // A newly created entry is given the SqlClient provider so it matches the
                    // SqlCommand code that reads it.
                    addElement.SetAttribute("providerName", "System.Data.SqlClient");
                    node.AppendChild(addElement);
                }

                // Saving rewrites the exe's config file, so the process needs write access to the
                // program folder.
                doc.Save(fileName);
            }
            catch
            {
                throw;
            }
        }


    }
}
