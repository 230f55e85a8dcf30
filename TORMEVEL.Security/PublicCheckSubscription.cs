/*
 * Plain data holder filled by CheckSubscription.GetResponse from the checkSubscription reply
 * fields of the same names.
 */
using System;


namespace TORMEVEL.Security
{
    public class PublicCheckSubscription
    {
        public string key { get; set; }
        public string subscription_type { get; set; } 
        public int? duration_in_months { get; set; }
        public DateTime? expire_at { get; set; }
        public string error_code { get; set; }   
    }
}
