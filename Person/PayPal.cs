/*
 * Holds a donor's payment-account login, made up of the donor id, the account e-mail and its
 * password, as plain settable properties with no checks.
 */
namespace Person
{
    class PayPal
    {
        private int idDonor1;
        private string eMail1;
        private string myPaswword1;

        public int idDonor
        {
            get => idDonor1; 
            set => idDonor1 = value; 
        } 

        public string eMail
        {
            get => eMail1; 
            set => eMail1 = value;
        } 

        public string myPaswword
        {
            get => myPaswword1; 
            set => myPaswword1 = value;
        } 
    }
}
