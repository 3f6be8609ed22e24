using System;
using System.Xml.Serialization;

namespace Person
{
    public enum Gender { male, female}
    /// <summary>
    /// The XmlInclude attributes let XmlSerializer handle these types when it meets them through a
    /// Donor reference.
    /// </summary>
    [Serializable]

    [XmlInclude(typeof(Donation)), XmlInclude(typeof(DonorStoped))]
    public class Donor
    {
        /// <summary>
        /// Static and public, so every new Donor in the process takes the next number; it is not
        /// saved with the data and restarts at zero on each run.
        /// </summary>
        public static int id = 0;

        private int id1;
        private string firstName;
        private string lastName;
        private string tel;
        private string email;
        private string adress;
        private Gender gender1;

        /// <summary>
        /// identity card number
        /// </summary>
        public int Id
        {
            get => id1; 
            set => id1 = value;
        }
        /// <summary>
        /// The first name of the donor
        /// </summary>
        public string FirstName
        { 
            get=> firstName;
            set => firstName = value; 
        }
        /// <summary>
        /// The last name of the donor
        /// </summary>
        public string LastName
        {
            get => lastName;
            set => lastName = value; 
        }
        /// <summary>
        /// Phone number where the donor is reached
        /// </summary>
        public string Tel
        {
            get => tel;
            set => tel = value; 
        }
        /// <summary>
        /// The email address that the donor uses
        /// </summary>
        public string Email
        {
            get => email;
            set => email = value; 
        }
        /// <summary>
        /// The address where the donor lives
        /// </summary>
        public string Adress
        {
            get => adress;
            set => adress = value; 
        }

        public Gender gender
        {
            get => gender1;
            set => gender1 = value; 
        }

        /// <summary>
        /// Each construction consumes a number, including those made by serializers while loading,
        /// so loaded donors get new ids before any stored Id overwrites them.
        /// </summary>
        public Donor()
        {
            Id = id;
            id++;
        }
    }
}
