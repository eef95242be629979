/*
 * User record whose fields are all strings, including timestamps, the credit balance, and markers
 * such as Status and DeleteInd. No parsing or checking happens here, so callers must convert and
 * validate values themselves.
 */
namespace aldevo.Models
{
    public class GeneralUser
    {
        public string username
        {
            get;
            set;
        }
        public string password
        {
            get;
            set;
        }
        /// <summary>
        /// Creation and modification times are plain text in whatever format the source sends.
        /// </summary>
        public string createdate
        {
            get;
            set;
        }
        public string modifydate
        {
            get;
            set;
        }
        public string fullname
        {
            get;
            set;
        }
        public string Mobile
        {
            get;
            set;
        }
        public string address1
        {
            get;
            set;
        }
        public string address2
        {
            get;
            set;
        }
        public string address3
        {
            get;
            set;
        }
        public string Email
        {
            get;
            set;
        }
        public string Status
        {
            get;
            set;
        }
        /// <summary>
        /// Kept as text like Status, so comparing it means matching exact strings.
        /// </summary>
        public string DeleteInd
        {
            get;
            set;
        }
        public string profile_img
        {
            get;
            set;
        }
        public string nric
        {
            get;
            set;
        }
        /// <summary>
        /// The balance is text, so it must be parsed before any arithmetic.
        /// </summary>
        public string credit_balance
        {
            get;
            set;
        }
        public string UserTagCode
        {
            get;
            set;
        }

    }
}
