/*
 * Keeps four shared static lists of donors, donations, bank accounts and credit cards, filled by
 * the entry window and written to or read from XML files. The entry window binds one new object of
 * each kind to its panels. On a click it links the donation, card and account to the donor's Id,
 * appends all four to the lists, then binds new objects. SerilizationAll asks for a folder, adds a
 * fixed subfolder and gives each list its own file there, or reads the files back and replaces the
 * lists.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Forms;
using Person;
using System.Xml.Serialization;

namespace AppDonorNew
{
    internal class Serilization
    {
        
        /// <summary>
        /// FileMode.Create truncates an existing file or creates a new one, and the using block
        /// closes the stream even if Serialize throws.
        /// </summary>
        public static void SaveDonors(string fileName, List<Donation> donation)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(List<Donation>));
                formatter.Serialize(fileStream, donation);
            }
        }

        /// <summary>
        /// FileMode.Open throws when the file is absent, and malformed XML makes Deserialize throw;
        /// neither is caught here.
        /// </summary>
        public static  List<Donation> OpenDonor(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(List<Donation>));
                return (List<Donation>)formatter.Deserialize(fileStream);
            }
        }

        /// <summary>
        /// Writes the same XML format as SaveDonors, so either open method can read the result.
        /// </summary>
        public static void SaveDonorsOfXml(string fileName, List<Donation> donats)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<Donation>));
                serializer.Serialize(fileStream, donats);
            }
        }

        public static List<Donation> OpenDonorOfXml(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(List<Donation>));
                return (List<Donation>)serializer.Deserialize(fileStream);
            }
        }
    }

    public static class SerilizationAll
    {
        const string fileDonor = "\\donorList";
        const string fileDonation = "\\donationList";
        const string fileCredit = "\\creditCardList";
        const string fileBank = "\\bankAccountList";
        public static void Serilization()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = folderBrowserDialog.SelectedPath;
                path += "\\userData\\data";
                DirectoryInfo directoryInfo = new DirectoryInfo(path);
                // Create builds the whole subfolder chain and does nothing if it already exists,
                // so saving again into the same folder overwrites the four files.
                directoryInfo.Create();

                // Each file is written with its list's element type, and Deserilization must read
                // it back with that same list type.
                Serialize(path + fileDonation, AddTorem.donations);
                Serialize(path + fileDonor, AddTorem.donors);
                Serialize(path + fileCredit, AddTorem.credits);
                Serialize(path + fileBank, AddTorem.accounts);
            }
            
        }

        /// <summary>
        /// The file is named after obj's runtime type and created relative to the current
        /// directory; for a List&lt;Donor&gt; the name is List`1.
        /// </summary>
        public static void Serialize<T>(T obj)
        {
            using (FileStream fileStream = new FileStream(obj.GetType().Name, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(fileStream, obj);
            }
        }

        static void Serialize<T>(string fileName, T obj)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Create))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                serializer.Serialize(fileStream, obj);
            }
        }

        /// <summary>
        /// Reads from the same subfolder layout that Serilization writes and replaces the static
        /// lists; the folder is not created here.
        /// </summary>
        public static void Deserilization()
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                string path = folderBrowserDialog.SelectedPath;
                path += "\\userData\\data";

                // Only IOException is caught, such as a missing file; lists assigned before the
                // failure keep their new contents, so a missing donation file leaves loaded donors
                // beside the old donations.
                try
                {
                    AddTorem.donors = Deserilization<List<Donor>>(path + fileDonor);
                    AddTorem.donations = Deserilization<List<Donation>>(path + fileDonation);
                    AddTorem.accounts = Deserilization<List<BankAccount>>(path + fileBank);
                    AddTorem.credits = Deserilization<List<CreditCard>>(path + fileCredit);
                }
                catch (IOException ex)
                {
                    System.Windows.MessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// T must match the type the file was saved with, or Deserialize throws.
        /// </summary>
        static T Deserilization<T>(string fileName)
        {
            using (FileStream fileStream = new FileStream(fileName, FileMode.Open))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(T));
                return (T)serializer.Deserialize(fileStream);
            }
        }
    }

    /// <summary>
    /// Interaction logic for AddTorem.xaml
    /// </summary>
    public partial class AddTorem : Window
    {
        /// <summary>
        /// Static so every window shares them: PreviewDonnors binds to donors and SerilizationAll
        /// writes and replaces all four.
        /// </summary>
        public static  List<Donor> donors = new List<Donor>();
        public static List<Donation> donations = new List<Donation>();
        public static List<BankAccount> accounts = new List<BankAccount>();
        public static List<CreditCard> credits = new List<CreditCard>();

        /// <summary>
        /// The instances bound to the form; edits in the panels go into these objects until a click
        /// stores them.
        /// </summary>
        Donor donor1 = new Donor();
        Donation donation1 = new Donation();
        BankAccount bankAccount = new BankAccount();
        CreditCard credidCard = new CreditCard();

        public AddTorem()
        {
            InitializeComponent();
            donorTabItem.DataContext = donor1;
            donationTabItem.DataContext = donation1;
            creditCardWrapPanek.DataContext = credidCard;
            bankAccountWP.DataContext = bankAccount;
        }

        /// <summary>
        /// The donor's Id is copied at click time, so an Id typed later is not linked; all four
        /// objects are added on every click, even untouched ones.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            donation1.IdDonor = donor1.Id;
            if (creditCardWrapPanek != null)
                credidCard.IdPerson = donor1.Id;
            if (bankAccountWP != null)
                bankAccount.IdPerson = donor1.Id;

            // The bound instances themselves are stored, so newValues must follow or further
            // typing would change objects already in the lists.
            donors.Add(donor1);
            donations.Add(donation1);
            credits.Add(credidCard);
            accounts.Add(bankAccount);
           

            newValues();
        }

        /// <summary>
        /// Panels keep pointing at the old instances until their DataContext is reassigned, so
        /// rebinding is what clears the form.
        /// </summary>
        void newValues()
        {
            donor1 = new Donor();
            donation1 = new Donation();
            bankAccount = new BankAccount();
            credidCard = new CreditCard();
            donorTabItem.DataContext = donor1;
            donationTabItem.DataContext = donation1;
            creditCardWrapPanek.DataContext = credidCard;
            bankAccountWP.DataContext = bankAccount;
        }
    }
}
