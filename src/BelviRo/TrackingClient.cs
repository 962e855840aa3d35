/*
 * Runs a background thread that gathers machine, user and licence details, encrypts them, posts
 * them to a web service, processes the reply and then checks for a scheduled licence revocation.
 * PostToServer opens a local XML storage file exclusively, decides from its PostDtm whether a post
 * is due, fills the Tracking section, sends it, removes the sent sections and rewrites the file
 * with a new PostDtm. Its return value is the thread's next sleep, which ends early on application
 * exit or on Signal_PostToServer; the latter forces the next post. StartProcessing starts the
 * thread.
 */
namespace BelviRo {
    #region Using directives

    using System;
    using System.Threading;
    using System.Diagnostics;
    using System.Security.Cryptography;
    using System.Xml;
    using System.IO;
    using System.Windows.Forms;

    using Infralution.Licensing;

    using BelviRo.Properties;
    using BelviRo.com.norreno;
    using System.Text;

    #endregion

    /// <summary>
    /// All state is static and shared with the single tracking thread. snl_server is created on
    /// first send and reused after that.
    /// </summary>
    internal static class TrackingClient {

        // We're using a pair of keys to encrypt/decrypt our post xml
        //
        // An RSA public key is used to encrypt key bits on the client side

        private const string rsaModulus = "saOoS/QAoDa3qsxyCMH62+zQ7JjPiOboMYUz6NEjnEbN+UTW6JANSQ3tyJPAcF7z" +
                                          "/Zkj/gTb0989EaFzDOxjGDyf2JplhGso7tfumkYHb9EbuoSgmVJS7z3Q0WHf6cvp" +
                                          "MeOq4rPiXp6oNzkJDfMJZnHNFOFHaz9rH1zRDso/OT0=";

        /// <summary>
        /// The modulus and exponent are base64 text, decoded and imported into an RSA provider in
        /// EncryptParcel.
        /// </summary>
        private const string rsaExponent = "AQAB";

        /// <summary>
        /// These constants are added to the encrypted key and IV lengths before they are written
        /// into the parcel header, so the header values are not the raw lengths.
        /// </summary>
        private const int keyLenAdd = -445327030;
        private const int iv_LenAdd = -903283344;

        /// <summary>
        /// The thread is created in the static constructor but not started until StartProcessing.
        /// </summary>
        private static Thread        tracking_thread = null;
        private static SnLService    snl_server      = null;

        /// <summary>
        /// Setting this wakes the tracking thread and makes its next PostToServer call forced.
        /// Being an AutoResetEvent, it resets itself after releasing the wait.
        /// </summary>
        internal static AutoResetEvent Signal_PostToServer = new AutoResetEvent(false);


        // ---- static constructor ----
        //
        static TrackingClient() {
            tracking_thread          = new Thread(TrackingClientThread);
            // A background thread does not keep the process alive at exit.
            tracking_thread.IsBackground = true;
            tracking_thread.Name     = "Tracking thread";
        }


        public static void StartProcessing() {
            // Thread.Start throws if the thread was already started, so StartProcessing works only
            // once.
            tracking_thread.Start();
        }


        private static void TrackingClientThread() {

            // WaitAny reports the lowest signalled index, so application exit at index 0 wins over
            // a post request at index 1.
            WaitHandle[] handles = new EventWaitHandle[] {
                Global.Signal_AppExit,
                TrackingClient.Signal_PostToServer
            };

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PostToServer: Started");

            // The first pass is forced, so a post is attempted at startup whatever PostDtm says.
            Boolean force = true;
            Int32 sleep;

            for (;;) {

                sleep = PostToServer(force);

                // The revocation check runs after every attempt, including ones that returned an
                // error delay.
                TrackingClient.CheckIfLicenseRevoked();

                force = false;

                Trace.WriteLineIf(Global.trcTracking.TraceVerbose, 
                    "TrackingClient.PostToServer: sleeping for " + sleep + " msec");

                // WaitAny returns 0 for exit, 1 for a post request, or WaitHandle.WaitTimeout once
                // the sleep elapses. A timeout takes the last branch and loops unforced.
                Int32 h = WaitHandle.WaitAny(handles, sleep, false);

                if (h == 0) {
                    Trace.WriteLineIf(Global.trcTracking.TraceWarning, 
                        "TrackingClient.PostToServer: AppExit signalled, exiting");
                    break;
                } else if (h == 1) {
                    force = true;
                    continue;
                } else {
                    continue;
                }
            }

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PostToServer: Finished");
        }


        /// <summary>
        /// Returns the milliseconds until the next attempt. When forced, a failed open is not
        /// retried: the post goes ahead with an in-memory document that is sent but never saved.
        /// </summary>
        internal static Int32 PostToServer(Boolean force) {

            Trace.WriteLineIf(Global.trcTracking.TraceInfo,  "TrackingClient.PostToServer: "
                + "Started, force=" + force + ", storage file " + Global.PersistentStorageFileName);

            FileStream storage = null;
            XmlElement responseElm = null;

            try {
                Int32 tries;
                // tries grows only on failure. A forced call leaves at the first exception, with
                // storage still null.
                for (tries = 0; tries < InternalConstants.Tracking_StorageOpenRetries; ) {
                    try {
                        // FileShare.None gives exclusive access, so a second user of the same file
                        // fails to open it and retries.
                        storage = new FileStream(Global.PersistentStorageFileName, 
                            FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None);
                        break;
                    } catch {
                        if (force) {
                            break;
                        } else {
                            ++tries;
                            Thread.Sleep(InternalConstants.Tracking_StorageWaitBetweenRetries);
                        }
                    }
                }

                if (storage == null && !force) {
                    Trace.WriteLineIf(Global.trcTracking.TraceWarning, "TrackingClient.PostToServer: "
                        + string.Format("couldn't open storage after {0} retries, delaying by {1} minutes",
                        InternalConstants.Tracking_StorageOpenRetries, InternalConstants.Tracking_StorageWaitAfterRetries / 60000));
                    return InternalConstants.Tracking_StorageWaitAfterRetries;
                }

                Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PostToServer: " + (storage == null
                    ? "couldn't open storage, proceeding with empty one"
                    : "storage opened after " + tries + " retries"));

                DateTime last_update_dtm;
                DateTime last_post_dtm;

                // A null or unreadable stream yields a fresh, empty BelviRo document.
                XmlElement snlStoragePartElm = ReadStorage(storage, out last_update_dtm, out last_post_dtm);

                Trace.WriteLineIf(Global.trcTracking.TraceVerbose, "TrackingClient.PostToServer: "
                    + "last updated: " + last_update_dtm.ToString("u") + ", last posted: " + last_post_dtm.ToString("u"));

                // With no recorded post, last_post_dtm is MinValue; that case is also caught
                // explicitly just below.
                TimeSpan span = DateTime.UtcNow - last_post_dtm;

                Boolean shouldPost = force
                    || last_post_dtm == DateTime.MinValue
                    || span.TotalMinutes >= InternalConstants.Tracking_MaximumDelayBetweenPosts;

                if (!shouldPost) {
                    // Example: last post 300 minutes ago and not forced. The sleep is 43200000 −
                    // 18000000 = 25200000 ms, seven hours, the rest of the 12-hour window. Min
                    // caps it at 12 hours and Max floors it at 0.
                    Int32 sleep = Math.Min(InternalConstants.Tracking_MinimalDelayBetweenPosts * 60000,
                        Math.Max(0, (Int32)Math.Ceiling(InternalConstants.Tracking_MinimalDelayBetweenPosts * 60000 - span.TotalMilliseconds)));
                    // A span of 720 minutes or more, even under 10080, leaves this block and goes
                    // on to post.
                    if (span.TotalMinutes < InternalConstants.Tracking_MinimalDelayBetweenPosts) {
                        Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PostToServer: "
                            + "Still fresh, sleeping for " + span.ToString());
                        return sleep;
                    }
                }

                // Packaging changes snlStoragePartElm in place, so the whole storage document is
                // encrypted and sent, including any Statistics section.
                PackageParcel(snlStoragePartElm);

                // force also cuts the service timeout to 10 s from 100 s.
                responseElm = SendParcel(EncryptParcel(snlStoragePartElm.OwnerDocument), force);

                // If we're let to do the pick-up, be kind, clean out sent content
                if (storage != null) {
                    // Tracking and Statistics are removed only after SendParcel returns normally.
                    // Any exception skips the rewrite and leaves the file as it was.
                    XmlNode remElm;
                    remElm = snlStoragePartElm.SelectSingleNode("Tracking");
                    if (remElm != null) { snlStoragePartElm.RemoveChild(remElm); }
                    remElm = snlStoragePartElm.SelectSingleNode("Statistics");
                    if (remElm != null) { snlStoragePartElm.RemoveChild(remElm); }
                    // WriteStorage also stamps a new PostDtm, which starts the next 12-hour
                    // window.
                    WriteStorage(storage, snlStoragePartElm);
                }

            } catch (IOException ioe) {
                Trace.WriteLineIf(Global.trcTracking.TraceWarning, "TrackingClient.PostToServer: "
                    + "IO error: "
                    + ioe.Message
                    + ", sleeping for "
                    + InternalConstants.Storage_Time2Wait_On_IO_Error + " msec");
                // IOException is caught before the general handler. I/O failures retry after 3 s;
                // anything else waits 5 minutes.
                return InternalConstants.Storage_Time2Wait_On_IO_Error;

            } catch (Exception exc) {
                // A long multi-line message is cut at its first newline. For example, 500
                // characters with a newline at index 40 logs the first 39 characters plus "[460
                // bytes removed]". Messages under 100 characters, or with no newline or one at
                // index 0 or 1, are kept whole.
                int x = exc.Message.IndexOf('\n');
                string shorterMessage = exc.Message.Length < 100 || x < 2
                    ? exc.Message
                    : String.Format("{0} [{1} bytes removed]", exc.Message.Substring(0, x - 1), exc.Message.Length - x);
                Trace.WriteLineIf(Global.trcTracking.TraceWarning, "TrackingClient.PostToServer: "
                    + "Error: " + shorterMessage
                    + ", sleeping for "
                    + InternalConstants.Storage_Time2Wait_On_Other_Error + " msec");
                return InternalConstants.Storage_Time2Wait_On_Other_Error;

            } finally {
                // The file is closed here, before SnLResponse.Process runs, so response processing
                // happens without the exclusive lock held.
                try {
                    if (storage != null) {
                        storage.Close();
                        storage.Dispose();
                    }
                } catch {
                    Trace.WriteLineIf(Global.trcTracking.TraceError, "TrackingClient.PostToServer: "
                        + "Couldn't close/dispose storage, we're likely doomed now");
                }
            }

            // A reply is processed only after a successful send. A processing failure also backs
            // off 5 minutes.
            if (responseElm != null) {
                try {
                    SnLResponse.Process(responseElm);
                } catch (Exception exc) {
                    Trace.WriteLineIf(Global.trcTracking.TraceWarning, "TrackingClient.PostToServer: "
                        + "Error: "
                        + exc.Message
                        + ", sleeping for "
                        + InternalConstants.Storage_Time2Wait_On_Other_Error + " msec");
                    return InternalConstants.Storage_Time2Wait_On_Other_Error;
                }
            }

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PostToServer: "
                + "finished");

            // On success the next wake-up is 720 * 1000 = 720000 ms. The next pass re-reads
            // PostDtm and normally returns the rest of the 12-hour window as its sleep.
            return InternalConstants.Tracking_MinimalDelayBetweenPosts * 1000;
        }


        /// <summary>
        /// Returns the BelviRo root element and creates it and PostDtm if missing.
        /// last_update_dtm comes from Statistics/UpdateDtm.
        /// </summary>
        private static XmlElement ReadStorage(Stream rw_stream, out DateTime last_update_dtm, out DateTime last_post_dtm) {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.ReadStorage: started");

            XmlDocument storeDoc = new XmlDocument();

            try {
                // Any load failure, including an empty newly created file, is only traced. The
                // document stays empty and is rebuilt below.
                storeDoc.Load(rw_stream);
            } catch (Exception xml_e) {
                Trace.WriteLineIf(Global.trcTracking.TraceError,
                    "TrackingClient.ReadStorage: doc is empty: doc.Load threw " + xml_e.Message);
            }

            XmlElement root = (XmlElement) (
                   storeDoc.SelectSingleNode("BelviRo")
                ?? storeDoc.AppendChild(storeDoc.CreateElement("BelviRo"))
            );

            // UpdateDtm is read first. root is then reassigned to the PostDtm element, which is
            // why the method returns root.ParentNode.
            last_update_dtm = Global.GetNodeDTM(root, "Statistics/UpdateDtm");

            root = (XmlElement) (
                   root.SelectSingleNode("PostDtm")
                ?? root.AppendChild(storeDoc.CreateElement("PostDtm"))
            );

            try {
                // A newly created, empty PostDtm fails to parse and yields MinValue, which
                // PostToServer treats as never posted.
                last_post_dtm = XmlConvert.ToDateTime(root.InnerText, XmlDateTimeSerializationMode.Utc);
            } catch {
                last_post_dtm = DateTime.MinValue;
            }

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.ReadStorage: finished");

            return (XmlElement) root.ParentNode;
        }


        private static void WriteStorage(Stream rw_stream, XmlElement elm) {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.WriteStorage: started");

            // PostDtm is set to the current UTC time before serialising, so it is saved with the
            // rest of the document.
            Global.MergeNode(elm, "PostDtm", DateTime.UtcNow);

            Trace.WriteLineIf(Global.trcTracking.TraceVerbose,
                "TrackingClient.WriteStorage: set /BelviRo/PostDtm to " + Global.GetNodeNText(elm, "PostDtm"));

            // ReadStorage left the position at the end of the file, so writing restarts from
            // offset 0.
            rw_stream.Seek(0, SeekOrigin.Begin);

            XmlTextWriter xtw = new XmlTextWriter(rw_stream, System.Text.Encoding.UTF8);
            elm.OwnerDocument.WriteTo(xtw);

            // Shorten stream if needed
            rw_stream.SetLength(rw_stream.Position);

            xtw.Flush();

            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.WriteStorage: finished");
        }


        /// <summary>
        /// Fills a Tracking child, created if missing, with machine, domain, user, OS, runtime,
        /// licence, edition, usage and product version details.
        /// </summary>
        private static void PackageParcel(XmlElement elm) {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo, "TrackingClient.PackageParcel: started");

            elm = (XmlElement)(
                   elm.SelectSingleNode("Tracking")
                ?? elm.AppendChild(elm.OwnerDocument.CreateElement("Tracking"))
            );

            Global.MergeNode(elm, "MachineName",    Environment.MachineName);
            Global.MergeNode(elm, "DomainName",     Environment.UserDomainName);
            Global.MergeNode(elm, "UserName",       Environment.UserName);
            Global.MergeNode(elm, "OS",             Environment.OSVersion.VersionString);
            Global.MergeNode(elm, "DotNetRuntime",  Environment.Version.ToString(4));

            // Licence key and serial number are added only when a licence object exists; the other
            // licence fields are always written.
            if (Global.License != null) {
                Global.MergeNode(elm, "LicenseKey",     Global.License.LicenseKey);
                Global.MergeNode(elm, "LicenseSerNo",   Global.License.SerialNo.ToString());
            }

            Global.MergeNode(elm, "LicenseCompany",     Global.LicenseCompany);
            Global.MergeNode(elm, "LicenseType",        Global.LicenseType.ToString());
            Global.MergeNode(elm, "LicenseCode",        Global.LicenseCode);

            Global.MergeNode(elm, "BelviRoEdition",   Global.BelviRoEdition.ToString());

            Global.MergeNode(elm, "DaysInUse",          Global.licenseMonitor.DaysInUse.ToString());
            Global.MergeNode(elm, "UsageCount",         Global.licenseMonitor.UsageCount.ToString());
            Global.MergeNode(elm, "FirstUseDate",       Global.licenseMonitor.FirstUseDate);
            Global.MergeNode(elm, "LastUseDate",        Global.licenseMonitor.LastUseDate);
            Global.MergeNode(elm, "LastUseDate",        Global.licenseMonitor.LastUseDate);
            Global.MergeNode(elm, "LicenseValid",       (!Global.licenseMonitor.Invalid).ToString());

            Global.MergeNode(elm, "ProductVersion",     Global.aboutBox.AssemblyVersion);

            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "TrackingClient.PackageParcel: finished");
        }


        /// <summary>
        /// Returns the service reply cast to XmlElement. Exceptions from the call propagate to
        /// PostToServer's handlers.
        /// </summary>
        private static XmlElement SendParcel(XmlDocument xmldoc, Boolean force) {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "TrackingClient.SendParcel: started");

            if (snl_server == null) {
                Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                    "TrackingClient.SendParcel: Creating instance of SnLService");
                snl_server = new SnLService();
            }

            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "TrackingClient.SendParcel: Posting to SnLService...");

            // Proxy Timeout is in milliseconds: 10000 when forced, 100000 otherwise.
            snl_server.Timeout = (force ? 10 : 100) * 1000;

            XmlElement rspDoc = (XmlElement) snl_server.PostSnL(xmldoc);

            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "TrackingClient.SendParcel: finished");

            return rspDoc;
        }


        /// <summary>
        /// Removes the licence only when a licence exists, the stored state is "revoked" and the
        /// due date, parsed as yyyyMMdd at midnight, is at or before local now. Removal therefore
        /// applies from the start of the due day onward.
        /// </summary>
        internal static void CheckIfLicenseRevoked() {
            Trace.WriteLineIf(Global.trcTracking.TraceVerbose,
                "TrackingClient.CheckIfLicenseRevoked: Enter");

            if (Global.License != null
                && Settings.Default.LicenseStateKod == "revoked"
                && !String.IsNullOrEmpty(Settings.Default.LicenseStateDue)
            ) {
                try {
                    DateTime dueDateTime = XmlConvert.ToDateTime(Settings.Default.LicenseStateDue, "yyyyMMdd");

                    Trace.WriteLineIf(Global.trcTracking.TraceWarning,
                        "TrackingClient.CheckIfLicenseRevoked: LicenseStateDue is " + dueDateTime.ToString("yyyy-MM-dd"));

                    if (dueDateTime <= DateTime.Now) {
                        Trace.WriteLineIf(Global.trcTracking.TraceError,
                            "TrackingClient.CheckIfLicenseRevoked: LicenseStateDue is up, revoking license");
                        Licensing.SilentlyRemoveLicense();
                    }

                } catch (Exception exc) {
                    // A due date that fails to parse is only traced, and the licence is kept.
                    Trace.WriteLineIf(Global.trcTracking.TraceError,
                        "TrackingClient.CheckIfLicenseRevoked: Exception: " + exc.Message);
                }
            }

            Trace.WriteLineIf(Global.trcTracking.TraceVerbose,
                "TrackingClient.CheckIfLicenseRevoked: Exit");
        }


        private static XmlDocument EncryptParcel(XmlDocument srcDoc) {
            // RijndaelManaged supplies a fresh random key and IV per call. Each is RSA-encrypted
            // with the embedded public key using PKCS#1 v1.5 padding, since the OAEP flag is
            // false.
            RijndaelManaged aes = new RijndaelManaged();
            MemoryStream bo_ms = new MemoryStream();
            System.Security.Cryptography.RSACryptoServiceProvider rsa = new System.Security.Cryptography.RSACryptoServiceProvider();
            RSAParameters rsaParameters = new RSAParameters();

            rsaParameters.Modulus = Convert.FromBase64String(rsaModulus);
            rsaParameters.Exponent = Convert.FromBase64String(rsaExponent);
            rsa.ImportParameters(rsaParameters);

            byte[] key_enc = rsa.Encrypt(aes.Key, false);
            byte[] iv_enc  = rsa.Encrypt(aes.IV, false);

            rsa.Clear();

            // Header layout: 4 bytes of offset IV length, then 4 bytes of offset key length, in
            // machine byte order through BitConverter. The encrypted key follows, then the
            // encrypted IV. Note the length order is IV then key, but the data order is key then
            // IV.
            Int32 tmp = iv_enc.Length + iv_LenAdd;
            bo_ms.Write(BitConverter.GetBytes(tmp), 0, 4);
            tmp = key_enc.Length + keyLenAdd;
            bo_ms.Write(BitConverter.GetBytes(tmp), 0, 4);
            bo_ms.Write(key_enc, 0, key_enc.Length);
            bo_ms.Write(iv_enc, 0, iv_enc.Length);

            // Disposing the StreamWriter and CryptoStream writes the final padded block into
            // bo_ms. ToArray comes after both using blocks and still works on the closed
            // MemoryStream.
            using (CryptoStream bo_cs = new CryptoStream(bo_ms, aes.CreateEncryptor(), CryptoStreamMode.Write)) {
                using (StreamWriter bo_st = new StreamWriter(bo_cs)) {
                    // StreamWriter's default encoding is UTF-8 without a byte-order mark.
                    bo_st.Write(srcDoc.OuterXml);
                }
            }

            XmlDocument ret_doc = new XmlDocument();
            XmlElement ret_elm = (XmlElement) ret_doc.AppendChild(ret_doc.CreateElement("Parcel"));
            ret_elm.AppendChild(ret_doc.CreateElement("Version")).InnerText = "2.4";
            // The whole buffer, header plus ciphertext, is base64 text in Parcel/EncData alongside
            // Version 2.4.
            ret_elm.AppendChild(ret_doc.CreateElement("EncData")).InnerText = Convert.ToBase64String(bo_ms.ToArray());

            aes.Clear();

            return ret_doc;
        }
    }
}
