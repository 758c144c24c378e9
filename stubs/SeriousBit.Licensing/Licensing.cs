// Stand-in for the SeriousBit.Licensing licence library (SerialsManager, TimeBomb). It is a licence
// check and stays in force: no serial is valid, no owner is read from one, and the trial counts as
// expired with no days left. Nothing here makes, computes or stores a key.
using System;

namespace SeriousBit.Licensing
{
    /// <summary>Checks serials against the product's public key; the stand-in accepts none.</summary>
    public class SerialsManager
    {
        public SerialsManager(string aLicensee, string aLicenseKey) { }

        public string PublicKey { get; set; }

        /// <summary>False for every serial.</summary>
        public bool IsValid(string aSerial)
        {
            return false;
        }

        /// <summary>The owner named in a valid serial; none is valid, so always empty.</summary>
        public string GetInfo(string aSerial)
        {
            return "";
        }
    }

    /// <summary>The trial period of a product; the stand-in reports it as over.</summary>
    public class TimeBomb
    {
        public TimeBomb(int aDays, Guid aProductId) { }

        /// <summary>Records a use of the trial; with the trial over there is nothing to count.</summary>
        public void Update() { }

        public int DaysLeft { get { return 0; } }
        public bool IsExpired { get { return true; } }
        public bool IsHacked { get { return false; } }
    }
}
