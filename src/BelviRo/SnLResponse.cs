/*
 * Applies a server's XML reply to the persisted user settings. It reads the Version children, the
 * License element and the ssdb_url node of the given element, and overwrites the matching
 * Properties.Settings values only where they differ. Each section keeps its own change flag. A
 * single Save at the end persists every change together, and the main form is notified only when
 * version or license data changed. A missing Version or License section is taken to mean the
 * server has nothing to report, and the values stored earlier are cleared. ClearLicenseState is a
 * separate path that empties the license values and saves at once.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Xml;
///////////////////////////////////////////////////////////////////////////////

namespace BelviRo
{
    internal static class SnLResponse
    {
        /// <summary>
        ///     Разбор ответов сервера
        /// </summary>
        internal static void Process(XmlElement elm)
        {
            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "SnLResponse.Process: started");

            // The status is read only for the trace; no branch below depends on it.
            string status = Global.GetNodeText(elm, "ProcessingStatus");
            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "SnLResponse.Process: procesing status: " + status);

            // The running assembly's version is the reference that each advertised version is
            // compared against.
            Version a_version = Assembly.GetExecutingAssembly()
                .GetName().Version;
            // These flags decide at the end whether the settings are saved and whether the main
            // form is notified.
            bool version_changed = false, hide_new_version = false;
            bool any_version = false;

            foreach (XmlNode v_node in elm.SelectNodes("Version"))
            {
                // Set on every node, even one that later fails to parse, so a reply with only
                // malformed Version nodes does not clear the stored AV1 and AV2 values below.
                any_version = true;

                try
                {
                    string
                        v_value = Global.GetNodeText(v_node, "Value"),
                        v_url = Global.GetNodeText(v_node, "URL"),
                        v_msg = Global.GetNodeText(v_node, "Message");

                    // Throws on a value that is not a dotted version string; the catch below logs
                    // the node text and the loop moves on to the next node.
                    Version v = new Version(v_value);

                    if (v.Major == a_version.Major && v > a_version) // есть обнова
                    {
                        // The flag is true only when some stored AV1 field differs from the
                        // advertised one, so a reply repeating the stored values writes nothing
                        // and does not by itself cause a save.
                        version_changed = (Properties.Settings.Default.AV1_Version
                            != v.ToString()) ||
                            (Properties.Settings.Default.AV1_URL != v_url) ||
                            (Properties.Settings.Default.AV1_Message != v_msg);

                        if (version_changed)
                        {
                            Properties.Settings.Default.AV1_Version = v.ToString();
                            Properties.Settings.Default.AV1_URL = v_url;
                            Properties.Settings.Default.AV1_Message = v_msg;
                        }
                    }
                    else if (v.Major > a_version.Major) // обнова в новой major-версии
                    {
                        // Same comparison as above, made against the AV2 fields.
                        hide_new_version = (Properties.Settings
                            .Default.AV2_Version != v.ToString()) ||
                            (Properties.Settings
                            .Default.AV2_URL != v_url) ||
                            (Properties.Settings
                            .Default.AV2_Message != v_msg);

                        if (hide_new_version)
                        {
                            Properties.Settings.Default.AV2_Version = v.ToString();
                            Properties.Settings.Default.AV2_URL = v_url;
                            Properties.Settings.Default.AV2_Message = v_msg;
                        }
                    }
                    else
                    {
                        Trace.WriteLineIf(Global.trcTracking.TraceVerbose,
                            "SnLResponse.Process: ignoring old version " + v.ToString());
                        // игнорируем старые версии
                    }
                }
                catch (Exception e)
                {
                    Trace.WriteLineIf(Global.trcTracking.TraceWarning,
                        "SnLResponse.Process: ignored bad version " +
                        v_node.InnerText + ": " + e.Message);
                }
            }

            // With no Version node at all, any stored AV1 and AV2 values are emptied. The flags
            // turn true only if something was non-empty, so an already empty state is not saved
            // again.
            if (!any_version)
            {
                version_changed = (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV1_Version) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV1_URL) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV1_Message) == false);

                if (version_changed)
                {
                    Properties.Settings.Default.AV1_Version = string.Empty;
                    Properties.Settings.Default.AV1_URL = string.Empty;
                    Properties.Settings.Default.AV1_Message = string.Empty;
                }

                hide_new_version = (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV2_Version) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV2_URL) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.AV2_Message) == false);

                if (hide_new_version)
                {
                    Properties.Settings.Default.AV2_Version = string.Empty;
                    Properties.Settings.Default.AV2_URL = string.Empty;
                    Properties.Settings.Default.AV2_Message = string.Empty;
                }

            }

            // When the License node is absent, the null result takes the clearing branch below.
            XmlElement license_element = (XmlElement)elm.SelectSingleNode("License");
            bool license_state_changed = false;

            if (license_element == null)
            {
                license_state_changed = (string.IsNullOrEmpty(
                    Properties.Settings.Default.LicenseStateDue) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.LicenseStateKod) == false) ||
                    (string.IsNullOrEmpty(
                    Properties.Settings.Default.LicenseStateMsg) == false);

                // сбросим установленный license state в случае, когда его нет на сервере
                if (license_state_changed)
                {
                    Properties.Settings.Default.LicenseStateDue = string.Empty;
                    Properties.Settings.Default.LicenseStateKod = string.Empty;
                    Properties.Settings.Default.LicenseStateMsg = string.Empty;
                }
            }
            else
            {
                string
                    st = license_element.GetAttribute("state");
                // An empty or missing state attribute leaves the stored license values untouched,
                // unlike a missing License element, which clears them.
                if (string.IsNullOrEmpty(st) == false)
                {
                    // Stored values are coalesced to empty so they compare cleanly with the text
                    // just read; p_st holds the stored due value.
                    string
                        p_st = Properties.Settings.Default.LicenseStateDue ?? string.Empty,
                        due = Global.GetNodeText(license_element, "Due"),
                        p_msg = Properties.Settings.Default.LicenseStateMsg ?? string.Empty,
                        msg = Global.GetNodeText(license_element, "Message"),
                        p_kod = Properties.Settings.Default.LicenseStateKod ?? string.Empty;

                    // Only "revoked" and "compromized" are acted on, spelled exactly as compared
                    // here, and "revoked" also needs a non-empty Due. For example, "revoked" with
                    // an empty Due is only logged, while "compromized" with an empty Due is
                    // stored.
                    if ((st != "revoked") && (st != "compromized"))
                    {
                        Trace.WriteLineIf(Global.trcTracking.TraceWarning,
                        "SnLResponse.Process: ignoring unknown kode " + st);
                        // для других значений, не вносим изменений
                    }
                    else if ((st == "revoked") && (due == string.Empty))
                    {
                        Trace.WriteLineIf(Global.trcTracking.TraceWarning,
                        "SnLResponse.Process: ignoring 'revoked' because of empty due");
                        // для отозванных без дат, лишь логируем
                    }
                    else
                    {
                        // All three stored fields are rewritten together when any one differs, so
                        // the code, message and due always come from the same reply.
                        license_state_changed = (p_kod != st) ||
                            (p_st != due) ||
                            (p_msg != msg);

                        if (license_state_changed)
                        {
                            Properties.Settings.Default.LicenseStateKod = st;
                            Properties.Settings.Default.LicenseStateMsg = msg;
                            Properties.Settings.Default.LicenseStateDue = due;
                        }
                    }
                }
            }

            XmlNode ssdb_url_element = elm.SelectSingleNode("ssdb_url");

            // Unlike the version and license sections, an absent or empty ssdb_url keeps the
            // stored URL rather than clearing it.
            bool ssdb_url_changed = (ssdb_url_element != null) &&
                (string.IsNullOrEmpty(ssdb_url_element.InnerText) == false) &&
                (ssdb_url_element.InnerText != Properties.Settings.Default.BelviRo_com_SSDB_url);

            if (ssdb_url_changed)
            {
                Properties.Settings.Default.BelviRo_com_SSDB_url = ssdb_url_element.InnerText;
            }

            // One Save covers all sections, so the values assigned above are only persisted here.
            if (version_changed || hide_new_version
                || license_state_changed || ssdb_url_changed)
            {
                Properties.Settings.Default.Save();
            }

            // A changed ssdb_url alone is saved but does not notify the main form. The save above
            // runs first, so the new values are already persisted when the form is called.
            if (version_changed || hide_new_version || license_state_changed)
            {
                Global.MainForm.stiService_OnServerRsponse();
            }

            Trace.WriteLineIf(Global.trcTracking.TraceInfo,
                "SnLResponse.Process: finished");
        }

        /// <summary>
        ///     Сбрасывает состояние лицензии
        /// </summary>
        internal static void ClearLicenseState()
        {
            // Writes and saves immediately, independently of the single save in Process.
            Properties.Settings.Default.LicenseStateKod = string.Empty;
            Properties.Settings.Default.LicenseStateMsg = string.Empty;
            Properties.Settings.Default.LicenseStateDue = string.Empty;
            Properties.Settings.Default.Save();
        }
    }
}
