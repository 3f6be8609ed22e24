/*
 * Turns each donation argument into a Donation, writes the whole list to a binary file and an XML
 * file in the given folder, then reads both files back from disk and prints them. The folder must
 * exist before either save runs, and each file is read only after it has been written. The printed
 * values are what came back from the files, so they show what each format kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Person.Example
{
    /// <summary>
    /// Saves donations given on the command line in binary and in XML, opens both files again
    /// and prints what each one holds.
    /// Usage: FOLDER DONATION... where DONATION is SUM (one-time) or SUM@YYYY-MM-DD (monthly since that date).
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // Both a folder and at least one donation are required; otherwise the program exits
            // with code 2.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: FOLDER DONATION... (DONATION is SUM or SUM@YYYY-MM-DD)");
                Environment.Exit(2);
            }

            List<Donation> donations = new List<Donation>();
            // Starts at 1 because args[0] is the folder.
            for (int i = 1; i < args.Length; i++)
            {
                // "50@2024-05-01" splits into two parts and becomes monthly; "50" gives one part
                // and becomes disposable. Any text after a second '@' is ignored.
                string[] parts = args[i].Split('@');
                Donation donation = new Donation();
                // The invariant culture makes "120.5" parse with a dot whatever the machine's
                // locale.
                donation.SumDonation = double.Parse(parts[0], CultureInfo.InvariantCulture);
                donation.freq = parts.Length > 1 ? Frequenci.monthly : Frequenci.disposable;
                if (donation.freq == Frequenci.monthly)
                {
                    donation.StartDonation = DateTime.ParseExact(parts[1], "yyyy-MM-dd", CultureInfo.InvariantCulture);
                    // Only monthly donations get a month count; a one-time donation keeps the
                    // default value.
                    donation.SumMonthDonat = donation.SumMonthDonation(donation.StartDonation);
                }
                // Must follow the month count: the tests expect a monthly total of SumDonation
                // times SumMonthDonat, so 50 over 4 months gives 200.
                donation.SumAllDonat = donation.SumAllDonation(donation.SumDonation, donation.freq);
                donations.Add(donation);
            }

            Directory.CreateDirectory(args[0]);
            string binFile = Path.Combine(args[0], "donations.bin");
            string xmlFile = Path.Combine(args[0], "donations.xml");
            Serilization.SaveDonors(binFile, donations);
            Serilization.SaveDonorsOfXml(xmlFile, donations);

            Print(binFile, Serilization.OpenDonor(binFile));
            Print(xmlFile, Serilization.OpenDonorOfXml(xmlFile));
        }

        static void Print(string fileName, List<Donation> donations)
        {
            Console.WriteLine(fileName + ":");
            foreach (Donation donation in donations)
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture,
                    "  sum {0}, {1}, months {2}, total {3}",
                    donation.SumDonation, donation.freq, donation.SumMonthDonat, donation.SumAllDonat));
            }
        }
    }
}
