/*
 * Loads job templates from JobTemplates.xml, validating the file against JobDefinition.xsd while
 * it is read, then checks each JobDefinition element with JobDefinition.VerifyDefinition and keeps
 * the ones that pass as JobTemplate entries in this list. If the file cannot be loaded or fails
 * the schema, a message box is shown and the list is left as it was. Errors from templates that
 * fail verification are gathered and shown together in one message box after every element has
 * been checked.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Windows.Forms;
using System.Collections.Generic;

namespace BelviRo
{
    /* The JobTemplates class reads JobTemplates.xml, validates it against the JobDefinition.xsd schema and verifies each job definition in it.
     */

    /// <summary>
    /// One job template: an element of JobTemplates.
    /// </summary>
    class JobTemplate
    {
        public readonly XmlElement Definition;
        public JobTemplate(XmlElement definition) { Definition = definition; }
    }

    class JobTemplates : List<JobTemplate>
    {
        const string templates_filename = "JobTemplates.xml";

        public void Read() {
            XmlDocument doc = new XmlDocument();
            XmlReaderSettings settings;
            XmlReader xreader;

            try {
                settings = new XmlReaderSettings();
                settings.ValidationType = ValidationType.Schema;
                settings.Schemas = new XmlSchemaSet();
                settings.Schemas.Add(null, "JobDefinition.xsd");
                // Any validation event, including warnings, throws here, so the catch below stops
                // the whole load at the first schema problem.
                settings.ValidationEventHandler += delegate(object vsender, ValidationEventArgs xargs)
                        {
                            throw new ApplicationException(string.Format("{0}[{1}:{2}] {3}", xargs.Severity, xargs.Exception.LineNumber, xargs.Exception.LinePosition, xargs.Message));
                        };

                xreader = XmlReader.Create(JobTemplates.templates_filename, settings);
                doc.Load(xreader);
                xreader.Close();

            } catch (Exception ex) {
                // Returning before Clear keeps the templates from an earlier Read in place.
                MessageBox.Show(ex.Message, "Failed to loadJobTemplates.xml");
                return;
            }

            // A file that loads replaces the templates read before; each valid definition is kept.
            Clear();
            // A single JobDefinition instance verifies every element in turn.
            JobDefinition jobdef = new JobDefinition();
            List<string> lastErrors = new List<string>();
            System.Text.StringBuilder allErrors = new System.Text.StringBuilder();
            XmlNodeList jobdefNodes = doc.SelectNodes("/JobDefinitions/JobDefinition");
            int jobIndex = 0;
            foreach (XmlElement jdElement in jobdefNodes) {
                jobIndex++;
                // Clearing each pass keeps one template's errors out of the next template's
                // listing.
                lastErrors.Clear();
                if (!jobdef.VerifyDefinition(jdElement, lastErrors)) {
                    // A template without a JobName is labelled by its 1-based position, so the
                    // third element becomes "Template 3".
                    allErrors.AppendLine(jobdef.JobMode + " " + jobdef.JobOp + " " + (jobdef.JobName??"Template "+jobIndex) + ":");
                    foreach (string errmessage in lastErrors) {
                        allErrors.AppendLine(errmessage);
                    }
                } else {
                    Add(new JobTemplate(jdElement));
                }
            }
            if (allErrors.Length > 0) {
                MessageBox.Show(allErrors.ToString(), "Invalid job templates in JobTemplates.xml");
            }
        }
    }
}
