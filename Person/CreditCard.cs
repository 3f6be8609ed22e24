using System;

namespace Person
{
    /// <summary>
    /// Serializable so a card can be written by BinaryFormatter alongside the other payment
    /// records.
    /// </summary>
    [Serializable]
    public class CreditCard
    {
        private int idCard;

        /// <summary>
        /// Identity number in relation to a card holder
        /// </summary>
        public int IdCard
        {
            get => idCard;
            set => idCard = value;
        }

        /// <summary>
        /// Refers to the owning donor by number only; no check ties it to an existing Donor.
        /// </summary>
        private int idPerson;

        /// <summary>
        /// The ID of the person to whom the account belongs
        /// </summary>
        public int IdPerson
        {
            get => idPerson;
            set => idPerson = value;
        }

        /// <summary>
        /// Stored as int, so leading zeros of the printed digits are not kept.
        /// </summary>
        private int token;

        /// <summary>
        /// The digits that appear on the back of the card
        /// </summary>
        public int Token
        {
            get => token; 
            set => token = value;
        }

    }
}
