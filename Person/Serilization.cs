/*
 * Saves and loads a list of Donation records with either BinaryFormatter or XmlSerializer, and
 * each load reads only the format its matching save wrote. Each method opens its own FileStream in
 * a using block, so the file is closed even when serialization throws. Saving uses
 * FileMode.Create, which replaces any existing file. Loading uses FileMode.Open, which throws if
 * the file is missing.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;


namespace Person
{
    public class Serilization
    {
        /// <summary>
        /// Limits binary loading to the Donation list, its array, Donation and Frequenci. Any other
        /// type name in the stream throws SerializationException.
        /// </summary>
        private sealed class DonationBinder : SerializationBinder
        {
            private static readonly Type[] AllowedTypes =
            {
                typeof(List<Donation>),
                typeof(Donation[]),
                typeof(Donation),
                typeof(Frequenci)
            };

            public override Type BindToType(string assemblyName, string typeName)
            {
                foreach (Type allowed in AllowedTypes)
                {
                    // Only the full type name is compared; the assembly name passed in is ignored.
                    if (allowed.FullName == typeName)
                        return allowed;
                }
                throw new SerializationException("Unexpected type in file: " + typeName);
            }
        }

        public static void SaveDonors(string fileName, List<Donation> donation)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Serialize(fs, donation);
            }
        }
        public static List<Donation> OpenDonor(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                BinaryFormatter bf = new BinaryFormatter();
                bf.Binder = new DonationBinder();
                return (List<Donation>)bf.Deserialize(fs);
            }
        }
        public static void SaveDonorsOfXml(string fileName, List<Donation> donation)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<Donation>));
                serializer.Serialize(fs, donation);
            }
        }
        /// <summary>
        /// XmlSerializer creates each Donation through its public constructor and then sets the
        /// public properties, so the saved StartDonation replaces the current time that the
        /// constructor set.
        /// </summary>
        public static List<Donation> OpenDonorOfXml(string fileName)
        {
            using (FileStream fs = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<Donation>));
                return (List<Donation>)serializer.Deserialize(fs);
            }
        }
    }
}
