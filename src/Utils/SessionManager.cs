/*
 * Exposes per-user values kept in ASP.NET session state as static typed properties, each bound to
 * a fixed key string. Every getter reads HttpContext.Current.Session and returns an empty string
 * (false for Caching) when the key is absent; otherwise it returns the stored object's ToString
 * form. Every setter overwrites the entry. GetSession and SetSession do the same for any key name,
 * so given the same string they reach the same entries as the properties. All members need a
 * current request with session state enabled, because HttpContext.Current and its Session are
 * dereferenced without checks.
 */
using System.Web;

namespace Utils
{
    public class SessionManager
    {

        /// <summary>
        /// Member
        /// </summary>
        private const string USER_ID = "UserId";
        /// <summary>
        /// These strings are the session entry names; renaming one orphans values already stored
        /// under the old name in active sessions and breaks any GetSession call that uses the
        /// literal.
        /// </summary>
        private const string USER_NAME = "UserName";
        private const string ACCESS_LEVEL = "AccessLevel";
        private const string SCHEMA = "Schema";
        private const string SITE_CODE = "SiteCode";
        private const string PAYOR_NAME = "PayorName";
        private const string CACHING = "Caching";
        private const string CLIENT_KEY = "ClientKey";
        /// <summary>
        /// The CorporateCode property reads and writes this key, so the stored entry name matches
        /// the property rather than this constant's name.
        /// </summary>
        private const string USER_GRP_CD = "CorporateCode"; 

        /// <summary>
        /// Starting here, as new session primary key
        /// </summary>
        private const string KEY_PRIMARY = "KeyPrimary";
        /// <summary>
        /// The page index is kept as a string, so callers that parse it as a number must handle the
        /// empty-string default.
        /// </summary>
        private const string PAGE_INDEX = "PageIndex";

        /// <summary>
        /// A missing entry and one set to null both read back as an empty string, so callers cannot
        /// tell an unset index from one set to "" or null.
        /// </summary>
        public static string PageIndex
        {
            get
            {
                if (null == HttpContext.Current.Session[PAGE_INDEX])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[PAGE_INDEX].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[PAGE_INDEX] = value;
            }
        }

        public static string KeyPrimary
        {
            get
            {
                if (null == HttpContext.Current.Session[KEY_PRIMARY])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[KEY_PRIMARY].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[KEY_PRIMARY] = value;
            }
        }
       
         

        /// <summary>
        /// An empty string means no user id has been stored in this session; callers testing for
        /// null will never see it.
        /// </summary>
        public static string UserId
        {
            get
            {
                if (null == HttpContext.Current.Session[USER_ID])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[USER_ID].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[USER_ID] = value;
            }
        }

        public static string CorporateCode
        {
            get
            {
                if (null == HttpContext.Current.Session[USER_GRP_CD])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[USER_GRP_CD].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[USER_GRP_CD] = value;
            }
        }

        public static string UserName
        {
            get
            {
                if (null == HttpContext.Current.Session[USER_NAME])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[USER_NAME].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[USER_NAME] = value;
            }
        }

        public static string AccessLevel
        {
            get
            {
                if (null == HttpContext.Current.Session[ACCESS_LEVEL])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[ACCESS_LEVEL].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[ACCESS_LEVEL] = value;
            }
        }

        public static string Schema
        {
            get
            {
                if (null == HttpContext.Current.Session[SCHEMA])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[SCHEMA].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[SCHEMA] = value;
            }
        }

        public static string SiteCode
        {
            get
            {
                if (null == HttpContext.Current.Session[SITE_CODE])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[SITE_CODE].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[SITE_CODE] = value;
            }
        }

        public static string PayorName
        {
            get
            {
                if (null == HttpContext.Current.Session[PAYOR_NAME])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[PAYOR_NAME].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[PAYOR_NAME] = value;
            }
        }

        /// <summary>
        /// Unlike the string properties, the getter unboxes the stored object with a cast, so an
        /// entry written as a string, for example by SetSession("Caching", "true"), makes it throw
        /// InvalidCastException; only bool values stored through this setter read back.
        /// </summary>
        public static bool Caching
        {
            get
            {
                if (null == HttpContext.Current.Session[CACHING])
                {
                    return false;
                }
                else
                {
                    return (bool)HttpContext.Current.Session[CACHING];
                }
            }
            set
            {
                HttpContext.Current.Session[CACHING] = value;
            }
        }

        /// <summary>
        /// This property is backed by the ClientKey entry, so GetSession("ClientKey") and this
        /// property share one value.
        /// </summary>
        public static string XPClient
        {
            get
            {
                if (null == HttpContext.Current.Session[CLIENT_KEY])
                {
                    return string.Empty;
                }
                else
                {
                    return HttpContext.Current.Session[CLIENT_KEY].ToString();
                }
            }
            set
            {
                HttpContext.Current.Session[CLIENT_KEY] = value;
            }
        }

        /// <summary>
        /// Stores the value, then reads the entry back with ToString, so the returned string is
        /// what later GetSession calls will see for that key.
        /// </summary>
        public static string SetSession(string sessionName, string sessionValue)
        {
            HttpContext.Current.Session[sessionName] = sessionValue;
            return HttpContext.Current.Session[sessionName].ToString();

        }

        /// <summary>
        /// Generic counterpart of the property getters: a missing key, including one never set in
        /// this session, yields an empty string rather than null.
        /// </summary>
        public static string GetSession(string sessionName)
        {
            if (null == HttpContext.Current.Session[sessionName])
            {
                return string.Empty;
            }
            else
            {
                return HttpContext.Current.Session[sessionName].ToString();
            }
        }
    }

}
