/*
 * Checks Donation's calculations and its range check on DatePay, and checks that Serilization's
 * binary and XML save and open pairs give back the same field values. xUnit builds a new
 * SerilizationTests instance for each test. Each instance therefore works on its own temp file,
 * which Dispose deletes afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Xunit;

namespace Person.Tests
{
    public class DonationTests
    {
        [Fact]
        public void SumAllDonation_FollowsTheFrequency()
        {
            // SumMonthDonat is preset to 4, so the monthly case expects 50 × 4 = 200 while the
            // disposable case returns the sum unchanged.
            Donation donation = new Donation { SumMonthDonat = 4 };

            Assert.Equal(50, donation.SumAllDonation(50, Frequenci.disposable));
            Assert.Equal(200, donation.SumAllDonation(50, Frequenci.monthly));
            // A frequency cast from 2 is expected to be rejected with ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => donation.SumAllDonation(50, (Frequenci)2));
        }

        [Fact]
        public void SumMonthDonation_CountsMonthsUpToToday()
        {
            Donation donation = new Donation();

            // The expected value is the number of calendar months back from today.
            Assert.Equal(14, donation.SumMonthDonation(DateTime.Today.AddMonths(-14)));
            // Eleven months back lies in the previous year unless today is in December.
            Assert.Equal(11, donation.SumMonthDonation(DateTime.Today.AddMonths(-11)));
            // Today gives 0, and a start date in the future gives a negative count.
            Assert.Equal(0, donation.SumMonthDonation(DateTime.Today));
            Assert.Equal(-3, donation.SumMonthDonation(DateTime.Today.AddMonths(3)));
        }

        [Fact]
        public void DatePay_TakesDaysUpTo31()
        {
            Donation donation = new Donation();

            // Both 32 and -1 are expected to be rejected; 31, the upper bound, is accepted and
            // read back.
            Assert.Throws<ArgumentOutOfRangeException>(() => donation.DatePay = 32);
            Assert.Throws<ArgumentOutOfRangeException>(() => donation.DatePay = -1);
            donation.DatePay = 31;
            Assert.Equal(31, donation.DatePay);
        }
    }

    public class SerilizationTests : IDisposable
    {
        /// <summary>
        /// GetTempFileName creates an empty file, which each save then overwrites.
        /// </summary>
        private readonly string fileName = Path.GetTempFileName();

        public void Dispose() => File.Delete(fileName);

        /// <summary>
        /// The first donation sets every compared field. The second leaves freq, dates and counts
        /// at their defaults, so default values must survive the round trip too.
        /// </summary>
        private static List<Donation> Donations() => new List<Donation>
        {
            new Donation { IdDonor = 3, SumDonation = 50, freq = Frequenci.monthly, StartDonation = new DateTime(2024, 5, 1), SumMonthDonat = 7, SumAllDonat = 350, DatePay = 10 },
            new Donation { IdDonor = 4, SumDonation = 120.5 }
        };

        /// <summary>
        /// Compares field by field and by position, because the objects read back are new instances
        /// and the list order must be kept.
        /// </summary>
        private static void AssertSame(List<Donation> expected, List<Donation> actual)
        {
            Assert.Equal(expected.Count, actual.Count);
            for (int i = 0; i < expected.Count; i++)
            {
                Assert.Equal(expected[i].IdDonor, actual[i].IdDonor);
                Assert.Equal(expected[i].SumDonation, actual[i].SumDonation);
                Assert.Equal(expected[i].freq, actual[i].freq);
                Assert.Equal(expected[i].StartDonation, actual[i].StartDonation);
                Assert.Equal(expected[i].SumMonthDonat, actual[i].SumMonthDonat);
                Assert.Equal(expected[i].SumAllDonat, actual[i].SumAllDonat);
                Assert.Equal(expected[i].DatePay, actual[i].DatePay);
            }
        }

        [Fact]
        public void SaveDonors_OpenDonor_RoundTrip()
        {
            List<Donation> donations = Donations();

            Serilization.SaveDonors(fileName, donations);

            AssertSame(donations, Serilization.OpenDonor(fileName));
        }

        [Fact]
        public void OpenDonor_RefusesAnotherType()
        {
            // A valid BinaryFormatter stream holding a List<Donor> lets the test check that
            // OpenDonor refuses data of the wrong type rather than unreadable bytes.
            using (FileStream fs = new FileStream(fileName, FileMode.Create))
                new BinaryFormatter().Serialize(fs, new List<Donor> { new Donor() });

            Assert.Throws<SerializationException>(() => Serilization.OpenDonor(fileName));
        }

        [Fact]
        public void SaveDonorsOfXml_OpenDonorOfXml_RoundTrip()
        {
            List<Donation> donations = Donations();

            Serilization.SaveDonorsOfXml(fileName, donations);

            AssertSame(donations, Serilization.OpenDonorOfXml(fileName));
        }
    }
}
