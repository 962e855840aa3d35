/*
 * Holds shared constants: Oracle error codes and their string form, lock and polling timeouts,
 * storage retry waits and tracking delays. Units differ by group, as the section comments say.
 * Storage waits are in milliseconds. Tracking delays are in minutes, but tracking waits are in
 * milliseconds.
 */
namespace BelviRo {

    internal static class InternalConstants {

        // Oracle error codes
        public const int OraCode_OK                       = 0;
        public const int OraCode_TableOrViewDoesNotExist  = 942;
        public const int OraCode_UserCancel               = 1013;
        public const int OraCode_NoDataFound              = 1403;
        public const int OraCode_InvalidHandle            = 31623;
        public const int OraCode_JobDoesNotExist          = 31626;
        public const int OraCode_SuccessWithInfo          = 31627;
        public const int OraCode_JobAlreadyExists         = 31634;
        public const int OraCode_InvalidOperation         = 39002;

        /// <summary>
        /// Message-prefix form of the same error as OraCode_TableOrViewDoesNotExist.
        /// </summary>
        public const string OraStrCode_TableOrViewDoesNotExist = "ORA-00942";

        /// <summary>
        /// JCF_Pg_Details treats an empty edition and this edition name alike, so neither adds an
        /// operation or version requirement.
        /// </summary>
        public const string OraDefaultAppEdition = "ORA$BASE";

        public const string JobBooking_Info_Prefix = "Created by BelviRo";

        public const int ConnectionList_ConnectionsPerDatabase_obsolete = 3;
        public const int ConnectionList_ConnectionWaitTimeout_obsolete  = 1000;

        public const int JobList_WorkerThreadsCount_obsolete        = 2;
        public const int JobListWorker_LockAttemptTimeout_obsolete  = 250;
        public const int JobListWorker_IdleWaitTimeout_obsolete     = 10000;
        public const int JobListWorker_ActiveWaitTimeout_obsolete   = 1000;
        public const int JobListRefresh_LockAttemptTimeout_obsolete = 500;

        public const int JobListRefresh_PollInterval       = 10000;
        public const int JobListRefresh_LockAttemptTimeout = 250;

        public const int JobStatusPollInterval_obsolete = 7000;

        // Persistent storage (msec)
        public const int Storage_Wait_Forever             = -1;
        /// <summary>
        /// PostToServer sleeps 3000 ms after an IOException and 300000 ms (five minutes) after any
        /// other error.
        /// </summary>
        public const int Storage_Time2Wait_On_IO_Error    = 3000;
        public const int Storage_Time2Wait_On_Other_Error = 300000;

        // Tracking (delays in minutes, waits in msec)
        public const int Tracking_MinimalDelayBetweenPosts  = 720;
        public const int Tracking_MaximumDelayBetweenPosts  = 10080;
        /// <summary>
        /// PostToServer tries to open the storage file 5 times, 500 ms apart. If all fail it waits
        /// 14400000 ms, which is 240 minutes (4 hours).
        /// </summary>
        public const int Tracking_StorageOpenRetries        = 5;
        public const int Tracking_StorageWaitBetweenRetries = 500;
        public const int Tracking_StorageWaitAfterRetries   = 14400000;
    }
}
