/*
 * Stores string settings in an XML file as Entry elements with Key and Value attributes under a
 * Settings root. Read merges the file's entries into the existing dictionary and returns that same
 * instance. Write builds a new document from the given entries and overwrites the file.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Linq;
using System.IO;


namespace ReadRAM
{
    class ReadWriteXML
    {
        private string _setXml = "settings.xml";
        private Dictionary<string, string> _dictSettings = 
        new Dictionary<string, string>();

        public string SettingsXml        
        {
            get { return _setXml; }
            set { _setXml = value; }
        }
        
        public Dictionary<string, string> DictSettings
        {   
            get { return _dictSettings; }
            set { _dictSettings = value; }
        }

        public Dictionary<string, string> Read()
        {
            // When the file is missing, the dictionary is returned unchanged; on the first call it
            // is empty.
            if (File.Exists(SettingsXml))
            {
                XDocument xDoc = XDocument.Load(SettingsXml);

                foreach (XElement el in xDoc.Root.Elements("Entry"))
                {
                    // A second Read or a repeated key overwrites the earlier value.
                    DictSettings[(string)el.Attribute("Key")] = (string)el.Attribute("Value");
                }
            }
            return (DictSettings);
        }

        public void Write(Dictionary<string, string> entries)
        {
           
             XDocument xDoc = 
                new XDocument(
                    new XComment("latest user selections on the application screen"),
                    new XElement("Settings"));

            // Each pair becomes one Entry element, in the order the dictionary enumerates them.
            foreach (KeyValuePair<string, string> pair in entries)
            {
                xDoc.Root.Add(
                    new XElement("Entry",
                        new XAttribute("Key", pair.Key),
                        new XAttribute("Value", pair.Value)
                    ));
            }
            // Saving replaces the whole file, so any key not in entries is dropped from it.
            xDoc.Save(SettingsXml);                
        }
    }
}
