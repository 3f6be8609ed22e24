/*
 * Holds one donation record and derives two figures from it: the number of calendar months since
 * the start date, and the total given. SumMonthDonation counts months from today's year and month.
 * SumAllDonation reads the stored SumMonthDonat instead of counting again, so a monthly total
 * depends on that count being stored first.
 */
using System;
using System.Linq;


namespace Person
{
    [Serializable]
    public enum Frequenci
    {
        /// <summary>
        /// Value 0, so a Donation whose frequency is never set counts as one-time.
        /// </summary>
        disposable,
        monthly
    }
    [Serializable]
    public class Donation
    {
        private int idDonation;
        private int idDonor;
        private DateTime startDonation;
        /// <summary>
        /// SumAllDonation only returns its total and does not fill this field; it changes only when
        /// assigned.
        /// </summary>
        private double sumDonation;
        private double sumAllDonat;
        private Frequenci frequency;
        private int datePay = 0; // יום בחודש לתשלום התרומה

        private int sumMonthDonat;//סכום חודשים שנתרם עד כה


        private int methodPayment;
        private int idMethod;

        public int IdDonation
        {
            get => idDonation;
            set => idDonation = value;

        }
        public int IdDonor
        {
            get => idDonor; 
            set => idDonor = value;
        }
        public DateTime StartDonation
        {
            get => startDonation;
            set => startDonation = value;
        }
        public double SumDonation
        {
            get => sumDonation;
            set => sumDonation = value;
        }
        public double SumAllDonat
        {
            get => sumAllDonat;
            set => sumAllDonat = value; 
        }

        public Frequenci freq
        {
            get => frequency; 
            set => frequency = value;
        }

        public int DatePay
        {
            get
            {
                return datePay;
            }

            set
            {
                // Accepts 0 through 31, so the default 0 passes; any other value throws and leaves
                // the stored day unchanged.
                if (value < 0 || value > 31)
                    throw new ArgumentOutOfRangeException("This value is not legal! select value from 1 to 31!");
                else
                    datePay = value;
            }
        }

        public int SumMonthDonat
        {
            get => sumMonthDonat;
            set => sumMonthDonat = value; 
        }

        public int MethodPayment
        {
            get => methodPayment; 
            set => methodPayment = value;
        }

        public int IdMethod
        {//פה יוכנס המספר של בנק/אשרי/כסף והמספר עצמו בהתאם
            get => idMethod;
            set => idMethod = value; 
        }

        public Donation()
        {
            // Includes the time of day, but SumMonthDonation reads only the year and month.
            StartDonation = DateTime.Now;
        }

        public double SumAllDonation(double somDonation, Frequenci frq)
        {
            if (frq == Frequenci.disposable)
            {
                return somDonation;
            }
            if (frq == Frequenci.monthly)
            {
                // E.g. 100 monthly with SumMonthDonat 12 gives 1200; if SumMonthDonat was never
                // set, this gives 0.
                return somDonation * SumMonthDonat;
            }
            throw new ArgumentNullException("שגיאה! יש להגדיר האם התרומה חד פעמית או חדשית");
        }

        public int SumMonthDonation(DateTime startDonor)
        {
            int countMoth = 0;
            DateTime nowDonation = DateTime.Today;
            int nowMonth = DateTime.Today.Month;
            int startMonth = startDonor.Month;
            // Day of month is ignored throughout, so a start on 31 January with today 1 February
            // counts as one month.
            int yearDif = CompareYear(startDonor, nowDonation);
            //if the donation started in the current year
            //then we will check the months
            if (yearDif == 0)
            {
                if (nowMonth != startMonth)
                {
                    // Negative when the start month is later in the current year, e.g. a start in
                    // September with today in May gives -4.
                    countMoth = nowMonth - startMonth;
                    return countMoth;
                }
                else return countMoth;
            }
            // Counts the whole-year gap first, then corrects it by the month difference: a start
            // in March 2022 with today in January 2024 gives 24, minus 2, so 22.
            countMoth = yearDif * 12;
            if (nowMonth >= startMonth)
            {
                countMoth += nowMonth - startMonth;
                return countMoth;
            }
            if (nowMonth <= startMonth)
            {
                countMoth -= startMonth - nowMonth;
                return countMoth;
            }
            return countMoth;
        }

        /// <summary>
        /// Returns the year gap from date1 to date2, negative when date1 lies in a later year, so a
        /// start date in a future year gives a negative count as it does within the current year.
        /// </summary>
        private int CompareYear(DateTime date1, DateTime date2)
        {
            if (date1.Year == date2.Year)
            {
                return 0;
            }
            return date2.Year - date1.Year;
        }
    }
}
