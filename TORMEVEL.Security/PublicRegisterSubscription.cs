/*
 * Plain data holder filled by RegisterSubscription.GetResponse; it differs from the check result
 * by carrying key_signature instead of subscription_type.
 */
using System;
using Newtonsoft.Json;

namespace TORMEVEL.Security
{
    public class PublicRegisterSubscription 
    {
        public string key { get; set; }
        public string key_signature { get; set; }
        public int? duration_in_months { get; set; }
        public DateTime? expire_at { get; set; }
        public string error_code { get; set; }   

    }



}
