/*
 * Builds an informational dialog about the connector and the native middleware it runs on, and
 * shows it from a command-line entry point. The constructor first creates two classes by name
 * through reflection, then asks RemoteFunctions for a middleware version and seven named
 * properties. The collected strings fill a "Versions" section and a "Paths" section, with fallback
 * text for any value that is missing. An "Environment" section is added only when at least one
 * environment value is non-empty. Sections appear in the order addSection is called.
 */
using System;
using java.lang;
using AboutDialog = com.sap.mw.jco.util.AboutDialog;

namespace com.sap.mw.jco
{
public sealed class About : AboutDialog
{
    public const string VERSION = "2.1.5 (2005-04-29)";
    /// <summary>
    /// Fallback text for a version, or for the library path, when the middleware reported nothing.
    /// </summary>
    private const string NOT_FOUND = "Library not found";
    /// <summary>
    /// Used instead of NOT_FOUND for the class path entry and for the second library path entry.
    /// </summary>
    private const string SYS_PATH = "System-defined path";

    public About() : base("SAP Java Connector (JCo)")
    {
        // Both classes are created by name through reflection. A failure here is only printed, so
        // the dialog is still built and the queries below may simply return nothing.
        try
        {
            Class.forName("com.sap.mw.jco.RemoteFunctions").newInstance();
            Class.forName("com.sap.mw.jco.rfc.MiddlewareRFC").newInstance();
        }
        catch (System.Exception e)
        {
            java.lang.Throwable.instancehelper_printStackTrace(e);
        }

        // Every value starts as null, so anything the block below leaves unset gets its fallback
        // text in the sections.
        string classPath = null;
        string middlewareVersion = null;
        string jrfcVersion = null;
        string jrfcPath = null;
        string rfcVersion = null;
        string rfcPath = null;
        string sapCodepage = null;
        string rfcTrace = null;
        string cpicTrace = null;

        // All reads share one try block, and the exception is swallowed. If one read throws, every
        // later value in the sequence stays null: for example, a failure in getMiddlewareVersion
        // leaves all seven properties null.
        try
        {
            classPath = getOwnFilePath();
            middlewareVersion = RemoteFunctions.getMiddlewareVersion();
            jrfcVersion = RemoteFunctions.getMiddlewareProperty("jco.middleware.libjrfc_version");
            jrfcPath = RemoteFunctions.getMiddlewareProperty("jco.middleware.libjrfc_path");
            rfcVersion = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_numversion");
            rfcPath = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_path");
            sapCodepage = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_sap_codepage");
            rfcTrace = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_rfc_trace");
            cpicTrace = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_cpic_trace");
        }
        catch (System.Exception)
        {
        }

        // Each entry picks its fallback text only on null. An empty string is shown as it is,
        // unlike in the Environment section below.
        AboutDialog.Section section = new AboutDialog.Section("Versions");

        section.addEntry("JCo API", VERSION);
        section.addEntry("JCo middleware", middlewareVersion != null ? middlewareVersion : NOT_FOUND);
        section.addEntry("JCo library", jrfcVersion != null ? jrfcVersion : NOT_FOUND);
        section.addEntry("RFC library", rfcVersion != null ? rfcVersion : NOT_FOUND);

        addSection(section);

        section = new AboutDialog.Section("Paths");

        section.addEntry("JCo classes", classPath != null ? classPath : SYS_PATH);
        section.addEntry("JCo library", jrfcPath != null ? jrfcPath : NOT_FOUND);
        section.addEntry("RFC library", rfcPath != null ? rfcPath : SYS_PATH);

        addSection(section);

        // The section is added only if at least one of the three values is non-null and non-empty.
        // Each entry inside it is tested the same way, so the section is never empty.
        if ((!string.ReferenceEquals(sapCodepage, null) &&
                    java.lang.String.instancehelper_length(sapCodepage) > 0) ||
                (!string.ReferenceEquals(rfcTrace, null) &&
                    java.lang.String.instancehelper_length(rfcTrace) > 0) ||
                (!string.ReferenceEquals(cpicTrace, null) &&
                    java.lang.String.instancehelper_length(cpicTrace) > 0))
        {

            section = new Section("Environment");

            if (!string.ReferenceEquals(sapCodepage, null) &&
                    java.lang.String.instancehelper_length(sapCodepage) > 0)
            {
                section.addEntry("SAP_CODEPAGE", sapCodepage);
            }

            if (!string.ReferenceEquals(rfcTrace, null) &&
                    java.lang.String.instancehelper_length(rfcTrace) > 0)
            {
                section.addEntry("RFC_TRACE", rfcTrace);
            }

            if (!string.ReferenceEquals(cpicTrace, null) &&
                    java.lang.String.instancehelper_length(cpicTrace) > 0)
            {
                section.addEntry("CPIC_TRACE", cpicTrace);
            }

            addSection(section);
        }
    }

    /// <summary>
    /// Entry point. The arguments go unchanged to show, which is inherited from AboutDialog.
    /// </summary>
    public static void main(string[] argv)
    {
        new About().show(argv);
    }
}
}
