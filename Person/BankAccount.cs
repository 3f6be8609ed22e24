using System;

namespace Person
{
    /// <summary>
    /// Marked serializable so a BankAccount can be written by BinaryFormatter; every field is a
    /// plain int or string, so nothing here checks that numbers are positive or names are non-null.
    /// </summary>
    [Serializable]
    public class BankAccount
    {
        private int idAccount;
        /// <summary>
        /// Links to a donor only by number; nothing here confirms that such a donor exists, so
        /// callers must keep the two in step.
        /// </summary>
        private int idPerson;
        private string nameOfBank;
        /// <summary>
        /// Bank, branch and account numbers are held as int, so any leading zeros are lost and
        /// values above int.MaxValue cannot be stored.
        /// </summary>
        private int numberOfBank;
        private string nameOfBranch;
        private int numOfBranch;
        private int numOfAccount;
        /// <summary>
        /// One string for all holders; joint holders share this single value.
        /// </summary>
        private string nameAcountHolders;

        /// <summary>
        /// Account ID number
        /// </summary>
        public int IdAccount
        { 
            get=> idAccount;
            set => idAccount = value; 
        }
        /// <summary>
        /// The ID of the person to whom the account belongs
        /// </summary>
        public int IdPerson
        {
            get => idPerson; 
            set => idPerson = value;
        }
        /// <summary>
        /// The name of the bank in which you hold the account
        /// </summary>
        public string NameOfBank
        {
            get => nameOfBank; 
            set => nameOfBank = value;
        }
        /// <summary>
        /// The bank number in which you hold the account
        /// </summary>
        public int NumberOfBank
        {
            get => numberOfBank; 
            set => numberOfBank = value;
        }
        /// <summary>
        /// The name of the branch in which you hold the account
        /// </summary>
        public string NameOfBranch
        {
            get => nameOfBranch; 
            set => nameOfBranch = value;
        }
        /// <summary>
        /// The branch number in which you hold the account
        /// </summary>
        public int NumOfBranch
        {
            get => numOfBranch; 
            set => numOfBranch = value;
        }
        /// <summary>
        /// Account number
        /// </summary>
        public int NumOfAccount
        {
            get => numOfAccount; 
            set => numOfAccount = value;
        }
        /// <summary>
        /// The name of the person who owns the account
        /// </summary>
        public string NameAcountHolders
        {
            get => nameAcountHolders; 
            set => nameAcountHolders = value;
        }

    }
}
