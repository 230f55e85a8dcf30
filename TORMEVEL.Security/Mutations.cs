/*
 * Holds the GraphQL mutation texts that the request classes pass to Graphql. Parameter names here
 * must equal the property names of each class's variables object, since those are serialized as
 * they stand. The two license mutations and checkLicense return a scalar with no selection set,
 * while the subscription mutations select named fields that the GetResponse methods read back by
 * the same names.
 */
using System;

namespace TORMEVEL.Security
{
    public static class Mutations
    {
        /// <summary>
        /// Email, password and both keys are required (!); key_version and device_name may be
        /// omitted or null.
        /// </summary>
        public static string registerLicenseQ = @"
            mutation registerLicense(
                $email:String!,
                $password:String!,
                $customer_app_key:String!,
                $application_key:String!,
                $key_version:String,
                $device_name:String
                ){
                    registerLicense(email:$email, password:$password, customer_app_key:$customer_app_key, application_key:$application_key, key_version:$key_version, device_name:$device_name)
                }
            ";


        public static string unregisterLicenseQ = @"
            mutation unregisterLicense(
                $email:String!,
                $password:String!,
                $customer_app_key:String!,
                $application_key:String!){
                    unregisterLicense(email:$email, password:$password, customer_app_key:$customer_app_key, application_key:$application_key)
                }
            ";

        /// <summary>
        /// Only customer_app_key is required; device_name and email are optional.
        /// </summary>
        public static string checkLicenseQ = @"
            mutation checkLicense(
                $customer_app_key:String!
                $device_name:String,
                $email:String
            ){
                checkLicense(
                    customer_app_key:$customer_app_key,
                    device_name:$device_name,
                    email:$email
                )
            }
            ";

        /// <summary>
        /// These are the fields RegisterSubscription.GetResponse reads; dropping expire_at or
        /// duration_in_months makes it return null, because it reads their Type directly.
        /// </summary>
        public static string registerSubscriptionMutation = 
            @"mutation registerSubscription($email: String!, $password: String!, $name: String!, $application_key: String!, $subscription_type: String!)
            {        
                registerSubscription(email:$email, password:$password, name:$name, application_key:$application_key, subscription_type: $subscription_type) 
                {
                    key
                    key_signature
                    duration_in_months
                    expire_at
                    error_code
                }
            }";

        /// <summary>
        /// Same shape as the register selection but with subscription_type in place of
        /// key_signature; the same expire_at and duration_in_months rule applies to
        /// CheckSubscription.GetResponse.
        /// </summary>
        public static string checkSubscriptionMutation = @"
            mutation checkSubscription($subscription_signature:String!){
                checkSubscription(subscription_signature:$subscription_signature) 
                {
                    key
                    subscription_type
                    duration_in_months
                    expire_at
                    error_code
                }
            }
            ";
    }
}
