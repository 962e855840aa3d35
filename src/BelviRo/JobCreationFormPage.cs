/*
 * Declares the contract for job-creation pages: loading data and XML, clearing, reacting to
 * control changes, and reporting validity and status changes.
 */
namespace BelviRo {
    #region Using directives

    using System;
    using System.Xml;

    #endregion

    internal interface JobCreationFormPage {

        void InitNewJob();

        void LoadData();

        void Selected();

        XmlElement GetXml();

        void LoadFromXml(XmlElement parent);

        void Clear();

        Boolean EvalStatus();

        void DetailsChanged(object sender);

        Boolean Valid { get; }
    }
}
