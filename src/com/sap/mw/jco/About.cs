using System;
using java.lang;
using AboutDialog = com.sap.mw.jco.util.AboutDialog;

namespace com.sap.mw.jco
{
public sealed class About : AboutDialog
{
    public const string VERSION = "2.1.5 (2005-04-29)";
    private const string NOT_FOUND = "Library not found";
    private const string SYS_PATH = "System-defined path";

    public About() : base("SAP Java Connector (JCo)")
    {
        try
        {
            Class.forName("com.sap.mw.jco.RemoteFunctions").newInstance();
            Class.forName("com.sap.mw.jco.rfc.MiddlewareRFC").newInstance();
        }
        catch (System.Exception e)
        {
            java.lang.Throwable.instancehelper_printStackTrace(e);
        }

        string p1 = null;
        string p2 = null;
        string p3 = null;
        string r1 = null;
        string r2 = null;
        string e1 = null;
        string e2 = null;
        string e3 = null;
        string e4 = null;

        try
        {
            p1 = getOwnFilePath();
            p2 = RemoteFunctions.getMiddlewareVersion();
            p3 = RemoteFunctions.getMiddlewareProperty("jco.middleware.libjrfc_version");
            r1 = RemoteFunctions.getMiddlewareProperty("jco.middleware.libjrfc_path");
            r2 = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_numversion");
            e1 = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_path");
            e2 = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_sap_codepage");
            e3 = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_rfc_trace");
            e4 = RemoteFunctions.getMiddlewareProperty("jco.middleware.librfc_cpic_trace");
        }
        catch (System.Exception)
        {
        }

        AboutDialog.Section section = new AboutDialog.Section("Versions");

        section.addEntry("JCo API", VERSION);
        section.addEntry("JCo middleware", p2 != null ? p2 : NOT_FOUND);
        section.addEntry("JCo library", p3 != null ? p3 : NOT_FOUND);
        section.addEntry("RFC library", r2 != null ? r2 : NOT_FOUND);

        addSection(section);

        section = new AboutDialog.Section("Paths");

        section.addEntry("JCo classes", p1 != null ? p1 : SYS_PATH);
        section.addEntry("JCo library", r1 != null ? r1 : NOT_FOUND);
        section.addEntry("RFC library", e1 != null ? e1 : SYS_PATH);

        addSection(section);

        if ((!string.ReferenceEquals(e2, null) &&
                    java.lang.String.instancehelper_length(e2) > 0) ||
                (!string.ReferenceEquals(e3, null) &&
                    java.lang.String.instancehelper_length(e3) > 0) ||
                (!string.ReferenceEquals(e4, null) &&
                    java.lang.String.instancehelper_length(e4) > 0))
        {

            section = new Section("Environment");

            if (!string.ReferenceEquals(e2, null) &&
                    java.lang.String.instancehelper_length(e2) > 0)
            {
                section.addEntry("SAP_CODEPAGE", e2);
            }

            if (!string.ReferenceEquals(e3, null) &&
                    java.lang.String.instancehelper_length(e3) > 0)
            {
                section.addEntry("RFC_TRACE", e3);
            }

            if (!string.ReferenceEquals(e4, null) &&
                    java.lang.String.instancehelper_length(e4) > 0)
            {
                section.addEntry("CPIC_TRACE", e4);
            }

            addSection(section);
        }
    }

    public static void main(string[] argv)
    {
        new About().show(argv);
    }
}
}
