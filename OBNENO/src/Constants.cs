/*
 * Holds the integer codes shared across the application: application mode, voter vote status,
 * region level, user status, user type and election type. Code compares these against database
 * columns and session data.
 */
using System.Web;

namespace OBNENO {
    public class Constants {
        public const int APPL_MODE_ELECTION = 1;
        public const int APPL_MODE_NORMAL   = 2;

        /// <summary>
        /// Status 5 (partial) and status 6 (success) both block a second online login in
        /// eMode.User.Login.
        /// </summary>
        public const int VOTE_STATUS_OFFLINE_READY   = 2;
        public const int VOTE_STATUS_OFFLINE_SUCCESS = 3;
        public const int VOTE_STATUS_ONLINE_READY    = 4;
        public const int VOTE_STATUS_ONLINE_PARTIAL  = 5;
        public const int VOTE_STATUS_ONLINE_SUCCESS  = 6;

        public const int REGIONTYPE_TURKEY = 1;
        public const int REGIONTYPE_CITY = 2;
        public const int REGIONTYPE_DISTRICT = 3;
        public const int REGIONTYPE_TOWN = 4;
        public const int REGIONTYPE_MAHALLE = 5;

        /// <summary>
        /// Passive is 0, so a zero or unset status does not count as active.
        /// </summary>
        public const int USER_STATUS_ACTIVE = 1;
        public const int USER_STATUS_PASSIVE = 0;
        public const int USER_STATUS_DENIED = 2;

        public const int USER_TYPE_VOTER = 1;
        public const int USER_TYPE_CANDIDATE = 2;
        public const int USER_TYPE_ADMIN = 3;

        public const int ELECTION_TYPE_PRESIDENTIAL = 1;
        public const int ELECTION_TYPE_REFERANDUM = 2;
        public const int ELECTION_TYPE_GENERAL = 3;
        public const int ELECTION_TYPE_LOCAL = 4;
    }

    /// <summary>
    /// The single member OYVERDI equals VOTE_STATUS_ONLINE_SUCCESS, which is 6.
    /// </summary>
    public enum VoterVoteStatus {
        OYVERDI = Constants.VOTE_STATUS_ONLINE_SUCCESS
    }
}
