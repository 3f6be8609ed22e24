/*
 * Adds two stored totals to Donor for a donor who has stopped: the overall amount given and the
 * number of months given.
 */
using System;

namespace Person
{
    [Serializable]
    public class DonorStoped : Donor
    {
        private double sumAllDonation1;
        private int sumAllMonth1;

        public double sumAllDonation
        {
            get => sumAllDonation1;
            set => sumAllDonation1 = value; 
        } 

        public int sumAllMonth
        {
            get=>sumAllMonth1; 
            set => sumAllMonth1=value;
        }

        /// <summary>
        /// Chains to Donor(), which takes the next value of the static id counter.
        /// </summary>
        public DonorStoped() : base()
        { }

    }
}
