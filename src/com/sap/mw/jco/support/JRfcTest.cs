/*
 * Runs an interactive console client that tests remote function calls against an SAP system
 * through the RemoteFunctions JCo layer. main loops over menu choices. For each test it calls
 * defineParameters to show the needed settings in propValues and optionally ask them again, then
 * runs a run...Test method that repeats its remote call numberOfCalls times. Each repetition pairs
 * initCall, which on the first call derives connection keys from the entered i-prefixed keys and
 * opens the client and repository, with finalizeCall, which disconnects after the last call or
 * after every call when close_connect is Y. Settings start from built-in defaults, are overlaid by
 * jrfctest.props and are written back after every menu round.
 */
using System;

namespace com.sap.mw.jco.support
{
  /**
   * <B>JRfcTest</B> is a simple interactive test program for SAP JCo
   * (formerly known as IGS Java RFC Library).<BR>
   * The user can execute different tests, showing different maturity
   * of the SAP JCo. He/She has to specify different parameters,
   * depending on the desired server, the test methods or JCo action itself.
   * The parameters are stored in the file jrfctest.props,
   * which is loaded when the program starts.
   **/
  public class JRfcTest : RfcTest
  {
    /// <summary>
    /// Indentation prefixes for console output: space1 pads parameter labels and menu items, space2
    /// pads frames, prompts and the run labels.
    /// </summary>
    private static string space1 = "                 ";
    private static string space2 = "               ";

    /// <summary>
    /// Titles shown by header and by the run banners. The *_PARAM strings below also act as group
    /// keys, which defineParameters compares to choose which display method to call.
    /// </summary>
    private static string RFC_SYSTEM_INFO    = "RFC SYSTEM INFO";
    private static string CONNECTION_TEST    = "CONNECTION TEST";
    private static string PERFORMANCE_TEST   = "PERFORMANCE TEST";
    private static string RFC_WITH_SAPGUI    = "RFC with SAPGUI";
    private static string STRUCTURE_TEST     = "INHOMOGENEOUS STRUCTURE/TABLE";
    private static string TRANSACTIONAL_RFC  = "TRANSACTIONAL RFC";
    private static string CONNECTION_PARAM   = "CONNECTION PARAMETERS:";
    private static string RFC_SPECIFIC_PARAM = "RFC-SPECIFIC PARAMETERS:";
    private static string SAP_LOGON_PARAM    = "SAP LOGON DATA:";
    private static string PERFORMANCE_PARAM  = "PERFORMANCE TEST DATA:";
    private static string SAPGUI_PARAM       = "RFC WITH SAPGUI TEST DATA:";
    /// <summary>
    /// Answer-type tags passed to the three-argument display to pick its validation loop: a
    /// parseable integer, one of 2/3/F/E, Y or N, or F or T.
    /// </summary>
    private static string NUMBER_ANSWER      = "number_answer";
    private static string SERVER_TYPE_ANSWER = "server_type_answer";
    private static string YN_ANSWER          = "yn_answer";
    private static string FT_ANSWER          = "ft_answer";

    /// <summary>
    /// loadProperties and storeProperties both use this file name, so values entered in one session
    /// become the defaults of the next.
    /// </summary>
    private static string properties_filename = "jrfctest.props";

    /// <summary>
    /// propLabels maps each setting key to its padded prompt text. propValues holds every setting:
    /// the i-prefixed keys the user edits and the derived keys passed to
    /// RemoteFunctions.createClient. propReposValues holds repository logon data, filled only when
    /// the server type is E.
    /// </summary>
    private static java.util.Properties propLabels      = new java.util.Properties();
    private static java.util.Properties propValues      = new java.util.Properties();
    private static java.util.Properties propReposValues = new java.util.Properties();

    /// <summary>
    /// numberOfCalls is the repetition count, set in correctProperties. numberOfCall is the
    /// zero-based index of the current repetition; each run method resets it to 0, and initCall and
    /// finalizeCall read it to decide when to connect and disconnect.
    /// </summary>
    private static int numberOfCalls                   = 1;
    private static int numberOfCall                    = 0;
    /// <summary>
    /// Shared between initCall, the run methods and finalizeCall. initCall sets client and
    /// function, the run method fills function and executes it on client, and finalizeCall
    /// disconnects client.
    /// </summary>
    private static RemoteFunctions.Client client       = null;
    private static RemoteFunctions.Function function   = null;
    /// <summary>
    /// Repository created from the REPOS_CLIENTS pool in initCall. It is replaced only when a new
    /// connection is made, so with close_connect N every repetition looks up templates in the same
    /// repository.
    /// </summary>
    private static IRepository myRepos                 = null;
    /// <summary>
    /// Pool name used both by addClientPool in initCall and by removeClientPool in finalizeCall,
    /// which keeps the two calls paired.
    /// </summary>
    private static string REPOS_CLIENTS                = "REPOS_CLIENTS";
    private static IFunctionTemplate ftemplate         = null;

    /// <summary>
    /// Opening and closing banner markers printed around each test run.
    /// </summary>
    private static string rhomb1 = ">>>>>>>>>>>>>>>>";
    private static string rhomb2 = "<<<<<<<<<<<<<<<<";

    /**
     * Initialization of static variables
     **/
    static JRfcTest()
    {
      // Defaults and file values are loaded before the labels are added. The labels do not depend
      // on the values.
      initProperties();

      // Label keys match the keys in propValues, so display fetches the prompt and the current
      // value with the same key. A letter after a hint such as "(Y/N)Y" is only prompt text; the
      // value actually used comes from initProperties or the file.
      propLabels.setProperty("jco.client.type", space1 + "Server is R/2, R/3 or External (2/3/F/E):");
      propLabels.setProperty("jco.client.load_balancing", space1 + "Use load balancing (Y/N)Y...............:");
      propLabels.setProperty("jco.client.iashost", space1 + "Host name of an application server......:");
      propLabels.setProperty("jco.client.isysnr", space1 + "System number...........................:");
      propLabels.setProperty("jco.client.ir3name", space1 + "R/3 system name.........................:");
      propLabels.setProperty("jco.client.imhost", space1 + "Message server..........................:");
      propLabels.setProperty("jco.client.igroup", space1 + "Selected group..........................:");
      propLabels.setProperty("jco.client.isnc_mode", space1 + "Working with SNC (Y/N)N.................:");
      propLabels.setProperty("jco.client.idest", space1 + "DEST in 'sideinfo' for the SAP gateway..:");
      propLabels.setProperty("jco.client.igwhost", space1 + "Host name of the SAP gateway............:");
      propLabels.setProperty("jco.client.igwserv", space1 + "Service of the specified gateway........:");
      propLabels.setProperty("jco.client.registprog", space1 + "Using registering feature (Y/N)Y........:");
      propLabels.setProperty("jco.client.tpid", space1 + "Program ID of registered partner program:");
      propLabels.setProperty("jco.client.itpname", space1 + "Fully qualified name of partner program.:");
      propLabels.setProperty("jco.client.itphost", space1 + "Host name of the partner program........:");
      propLabels.setProperty("jco.client.iprofile_name", space1 + "Profile file name (profil_gen.txt)......:");
      propLabels.setProperty("jco.client.isnc_lib", space1 + "SNC Library Name........................:");
      propLabels.setProperty("jco.client.isnc_partnername", space1 + "SNC name of partner program.............:");
      propLabels.setProperty("jco.client.iclient", space1 + "Client..................................:");
      propLabels.setProperty("jco.client.iuser", space1 + "UserID..................................:");
      propLabels.setProperty("jco.client.ipasswd", space1 + "Password................................:");
      propLabels.setProperty("jco.client.ilang", space1 + "Language (E)............................:");
      propLabels.setProperty("jco.client.iabap_debug", space1 + "Working with ABAP debugger (Y/N)N.......:");
      propLabels.setProperty("jco.client.iuse_sapgui", space1 + "Use SAPGUI (Y/N)N.......................:");
      propLabels.setProperty("jco.client.sapgui_invisible", space1 + "Automatically invisible SAPGUI (Y/N)N...:");
      propLabels.setProperty("jco.client.itrace", space1 + "RFC trace (Y/N)N........................:");
      propLabels.setProperty("jco.client.jco_trace_level", space1 + "JCo trace level (0-10)..................:");
      propLabels.setProperty("jco.gui.test_type", space1 + "Start transaction or function (T/F)F....:");
      propLabels.setProperty("jco.gui.fm_name", space1 + "Name of function module in R/3..........:");
      propLabels.setProperty("jco.gui.transaction_name", space1 + "Name of transaction (SE38)..............:");
      propLabels.setProperty("jco.perform.elength0332", space1 + "#Lines in export table (length 0332)....:");
      propLabels.setProperty("jco.perform.elength1000", space1 + "#Lines in export table (length 1000)....:");
      propLabels.setProperty("jco.perform.ilength0332", space1 + "#Lines in import table (length 0332)....:");
      propLabels.setProperty("jco.perform.ilength1000", space1 + "#Lines in import table (length 1000)....:");
      propLabels.setProperty("jco.perform.checktable", space1 + "Check contents of tables (Y/N)N.........:");
      propLabels.setProperty("jco.perform.display_tab", space1 + "Output tables on screen (Y/N)N..........:");
      propLabels.setProperty("jco.run.number_of_calls", space2 + "#Calls of this JCo Test...................:");
      propLabels.setProperty("jco.run.close_connect", space2 + "Close connection after each call (Y/N)N...:");
    }

    /**
     * Start of JRfcTest. <BR>
     * The main function reads the test items and the parameters for the
     * test and carries out the desinated test.
     *
     * @param args  command line arguments
     **/
    public static void main(string[] args)
    {
      // -1 differs from 99, so the outer loop runs at least once.
      int number = -1;

      while (number != 99)
      {
        usage();
        string numberString;
        // Prompts until the answer parses as an integer in 1..19 or equals 99. A null answer or
        // non-numeric text repeats the prompt.
        while (true)
        {
          numberString = ask(space2 + "Your Choice.......", null);
          if (numberString == null)
            continue;
          try
          {
            number = java.lang.Integer.parseInt(numberString);
          }
          catch (java.lang.NumberFormatException)
          {
            continue;
          }
          // The accepted range is wider than the menu. A value such as 5 passes here but matches
          // no case in the switch, so no test runs and the continue prompt follows at once.
          if ((number > 0 && number < 20) || number == 99)
            break;
        }

        // Each case shows its banner, lets the user confirm or edit the parameter groups that test
        // needs, then runs it. Only the performance test adds PERFORMANCE_PARAM.
        switch (number)
        {
          case 1:
            header(
              RFC_SYSTEM_INFO,
              "Get system info of a RFC Server");
            defineParameters(
              new string[]{
                CONNECTION_PARAM,
                RFC_SPECIFIC_PARAM,
                SAP_LOGON_PARAM});
            runRfcSystemInfoTest();
            break;
          case 2:
            header(
              CONNECTION_TEST,
              "Send message and wait for ECHO/INFO");
            defineParameters(
              new string[]{
                CONNECTION_PARAM,
                RFC_SPECIFIC_PARAM,
                SAP_LOGON_PARAM});
            runConnectionTest();
            break;
          case 3:
            header(
              PERFORMANCE_TEST,
              "Send/Receive internal tables");
            defineParameters(
              new string[]{
                CONNECTION_PARAM,
                RFC_SPECIFIC_PARAM,
                SAP_LOGON_PARAM,
                PERFORMANCE_PARAM});
            runPerformanceTest();
            break;
          case 4:
            header(
              STRUCTURE_TEST,
              "Send/Receive inhomogeneous structure/table");
            defineParameters(
              new string[]{
                CONNECTION_PARAM,
                RFC_SPECIFIC_PARAM,
                SAP_LOGON_PARAM});
            runStructureTest();
            break;
          case 15:
            header(
              TRANSACTIONAL_RFC,
              "Test for transactional RFC call");
            defineParameters(
              new string[]{
                CONNECTION_PARAM,
                RFC_SPECIFIC_PARAM,
                SAP_LOGON_PARAM});
            runTranRfcTest();
            break;
          case 99:
            break;
        }

        // After a test, n in any case sets number to 99 so the outer loop ends, y starts another
        // round, and any other answer, including null, asks again.
        if (number != 99)
        {
          @out.println("\n\n");
          number = -1;
          while (true)
          {
            string stest = ask(space2 + "Continue (y/n)..................", null);
            if (stest == null)
              stest = "temp";
            else if (stest.Equals("n", StringComparison.OrdinalIgnoreCase))
            {
              number = 99;
              break;
            }
            else if (stest.Equals("y", StringComparison.OrdinalIgnoreCase))
              break;
          }
        }
        // Runs after every round, including the one where 99 was chosen, so edits are saved even
        // when the user exits straight away.
        storeProperties();
      }
    }

    /**
     * Print the possible test items of the SAP JCo.
     **/
    private static void usage()
    {
      // The numbers listed here match the switch cases in main.
      @out.println("\n\n\n");
      @out.println(space2 + "**********************************************");
      @out.println(space2 + "*                                            *");
      @out.println(space2 + "*            SAP JCo Client Test             *");
      @out.println(space2 + "*                                            *");
      @out.println(space2 + "*                                            *");
      @out.println(space2 + "**********************************************");
      @out.println();

      @out.println(space1 + "Possible SAP JCo-Tests");
      @out.println();
      @out.println(space1 + " 1. RFC_SYSTEM_INFO");
      @out.println(space1 + " 2. CONNECTION");
      @out.println(space1 + " 3. PERFORMANCE");
      @out.println(space1 + " 4. INHOMOGENEOUS STRUCTURE/TABLE");
      @out.println(space1 + "15. TRANSACTIONAL RFC ");
      @out.println(space1 + "99. Exit");

      @out.println();
    }

    /**
     * Print the guiding frame with information.
     *
     * @param tests  title of the test item
     * @param information  short description of the test item
     **/
    private static void header(string tests, string information)
    {
      // Frames a test with its title and one-line description before its parameters are shown.
      @out.println("\n\n\n");
      @out.println(space2 + "**********************************************");
      @out.println();
      @out.println(space2 + "       SAP JCo TEST - " + tests);
      @out.println(space2 + "       " + information);
      @out.println();
      @out.println(space2 + "**********************************************");
    }

    /**
     * Display parameter information and ask if these parameters should be kept
     * for the test.
     * If the user declines, the parameters are asked again until
     * the user confirms them.
     *
     * @param parameterItems  array of selected parameter groups
     **/
    private static void defineParameters(string[] parameterItems)
    {
      // display only the desired parameters
      for (int i = 0; i < parameterItems.Length; i++)
      {
        @out.println("\n" + space2 + parameterItems[i]);
        // Groups are matched by string equality against the constants. A string matching none of
        // them prints only its heading.
        if (parameterItems[i].Equals(CONNECTION_PARAM))
          displayConnectionParam(0);
        else if (parameterItems[i].Equals(RFC_SPECIFIC_PARAM))
          displayRfcSpecificParam(0);
        else if (parameterItems[i].Equals(SAP_LOGON_PARAM))
          displaySapLogonParam(0);
        else if (parameterItems[i].Equals(PERFORMANCE_PARAM))
          displayPerformanceParam(0);
        else if (parameterItems[i].Equals(SAPGUI_PARAM))
          displaySapGuiParam(0);
      }
      // The repetition count is shown for every test, whatever groups were passed.
      displayNumberOfCalls(0);

      string stest = null;

      // Only Y or N in any case leaves this loop. A null answer is replaced by a dummy string so
      // the comparisons never see null.
      while (true)
      {
        stest = ask(space2 + "Do You Want To Test With These Parameters (Y/N)..", null);
        if (stest == null)
          stest = "temp";
        if (
            stest.Equals("Y", StringComparison.OrdinalIgnoreCase) ||
            stest.Equals("N", StringComparison.OrdinalIgnoreCase)
           )
          break;
      }

      // change the displayed parameters
      if (stest.Equals("N", StringComparison.OrdinalIgnoreCase))
      {
        // In edit mode every display method gets 1, so each value is asked again with its current
        // value passed along. The whole set is asked until the user answers Y.
        while (true)
        {
          for (int i = 0; i < parameterItems.Length; i++)
          {
            @out.println("\n" + space2 + parameterItems[i]);
            if (parameterItems[i].Equals(CONNECTION_PARAM))
              displayConnectionParam(1);
            else if (parameterItems[i].Equals(RFC_SPECIFIC_PARAM))
              displayRfcSpecificParam(1);
            else if (parameterItems[i].Equals(SAP_LOGON_PARAM))
              displaySapLogonParam(1);
            else if (parameterItems[i].Equals(PERFORMANCE_PARAM))
              displayPerformanceParam(1);
            else if (parameterItems[i].Equals(SAPGUI_PARAM))
              displaySapGuiParam(1);
          }
          displayNumberOfCalls(1);
          while (true)
          {
            stest = ask(space2 + "Do You Want To Test With These Parameters (Y/N)..", null);
            if (stest == null)
              stest = "temp";
            if (
                stest.Equals("Y", StringComparison.OrdinalIgnoreCase) ||
                stest.Equals("N", StringComparison.OrdinalIgnoreCase)
               )
              break;
          }
          // N repeats the full edit pass over all groups, not only the last changed value.
          if (stest.Equals("Y", StringComparison.OrdinalIgnoreCase))
            break;
        }
      }
    }

    /**
     * Test the operation of SAP system information.
     **/
    private static void runRfcSystemInfoTest()
    {
      @out.println("\n\n" + rhomb1 +
      " SAP JCo TEST - " + RFC_SYSTEM_INFO + " " + rhomb1 +
      "\n\n"
      );
      // Resetting to 0 makes the first initCall run correctProperties and open a new connection.
      numberOfCall = 0;

      while (numberOfCall < numberOfCalls)
      {
        // Looks up the template and builds a fresh function object on every repetition.
        initCall("RFC_SYSTEM_INFO");
        // establish link  to SAP-System
        try
        {
          // On any exception from execute, the message is printed and the whole process ends with
          // exit code 1. Every test handles call failures this way.
          client.execute(function);
        }
        catch (System.Exception ex)
        {
          @out.println("RFC_SYSTEM_INFO call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }

        // covert parameters
        RemoteFunctions.Structure input = function.getExportParameterList().getStructure("RFCSI_EXPORT");

        // Fields come from the RFCSI_EXPORT structure of the export list, which execute has
        // filled.
        string message = "\n" + space2 +
                         "SAP System Information:\n" + space2 +
                         "-----------------------------------------------------\n" + space2 +
                         "Destination       \t" + input.getField("RFCDEST").getValue() + "\n\n" + space2 +
                         "Host              \t" + input.getField("RFCHOST").getValue() + "\n" + space2 +
                         "System ID         \t" + input.getField("RFCSYSID").getValue() + "\n" + space2 +
                         "Database          \t" + input.getField("RFCDATABS").getValue() + "\n" + space2 +
                         "DB Host           \t" + input.getField("RFCDBHOST").getValue() + "\n" + space2 +
                         "DB System         \t" + input.getField("RFCDBSYS").getValue() + "\n\n" + space2 +
                         "SAP Release       \t" + input.getField("RFCSAPRL").getValue() + "\n" + space2 +
                         "SAP Kernel Release\t";
        // The kernel release value is printed only when the type is not "2"; for type 2 the label
        // stays empty.
        if (!propValues.getProperty("jco.client.type").Equals("2"))  // not in R/2
          message += input.getField("RFCKERNRL").getValue();
        message +=
                         "\n\n" + space2 +
                         "RFC Protocol      \t" + input.getField("RFCPROTO").getValue() + "\n" + space2 +
                         "Characters        \t" + input.getField("RFCCHARTYP").getValue() + "\n" + space2 +
                         "Integers          \t" + input.getField("RFCINTTYP").getValue() + "\n" + space2 +
                         "Floating P.       \t" + input.getField("RFCFLOTYP").getValue() + "\n" + space2 +
                         "SAP Machine Id    \t" + input.getField("RFCMACH").getValue() + "\n\n" + space2 +
                         "Timezone          \t" + input.getField("RFCTZONE").getValue() + "\n";

        @out.println(message);
        // disconnect
        finalizeCall();
        // Pauses between repetitions but not after the last one. With numberOfCalls 3 the prompt
        // appears after calls 0 and 1 only.
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        // Incremented after finalizeCall, which relies on the old value to detect the last call
        // through numberOfCall + 1 == numberOfCalls.
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
      " SAP JCo TEST - " + RFC_SYSTEM_INFO + " " + rhomb2 +
      "\n\n"
      );
    }


    /**
     * Test the operation connection/communication between client and server
     * on the test host.
     **/
    private static void runConnectionTest()
    {
      @out.println("\n\n" + rhomb1 +
      " SAP JCo TEST - " + CONNECTION_TEST + " " + rhomb1 +
      "\n\n"
      );
      numberOfCall = 0;
      while (numberOfCall < numberOfCalls)
      {
        // Sends fixed text in REQUTEXT and prints the server's ECHOTEXT and RESPTEXT next to it.
        initCall("STFC_CONNECTION");

        // set input parameter
        RemoteFunctions.ParameterList input = function.getImportParameterList();
        input.setValue("abcdefghijklmnopqrstuvwxyz ABCDEFGHIJKLMNOPQRSTUVWXYZ 1234567890", "REQUTEXT");
        // establish link  to R/3
        try
        {
          client.execute(function);
        }
        catch (System.Exception ex)
        {
          @out.println("STFC_CONNECTION call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }
        // covert parameters
        RemoteFunctions.ParameterList output = function.getExportParameterList();
        // input still refers to the import list, so this prints the value that was sent.
        @out.println("Import Parameter REQUTEXT: " + input.getValue("REQUTEXT"));
        @out.println("\nExport Parameter ECHOTEXT: " + output.getValue("ECHOTEXT"));
        @out.println("Export Parameter RESPTEXT: " + output.getValue("RESPTEXT"));

        // disconnect
        finalizeCall();
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
      " SAP JCo TEST - " + CONNECTION_TEST + " " + rhomb2 +
      "\n\n"
      );
    }

    /**
     * Test the operation of SAP JCo providing test functions for various
     * performance test with different size of internal tables.
     **/
    private static void runPerformanceTest()
    {
      @out.println("\n\n" + rhomb1 +
      " SAP JCo TEST - " + PERFORMANCE_TEST + " " + rhomb1 +
      "\n\n"
      );
      numberOfCall = 0;
      while (numberOfCall < numberOfCalls)
      {
        // One repetition sets the line counts, fills the import tables, executes, prints the
        // parameters, then checks all four tables.
        initCall("STFC_PERFORMANCE");

        RemoteFunctions.ParameterList input = function.getImportParameterList();
        // Line counts are passed as the stored property strings. LGET* ask the server for export
        // rows; LGIT* give the number of import rows sent.
        input.setValue(propValues.getProperty("jco.perform.elength0332"), "LGET0332");
        input.setValue(propValues.getProperty("jco.perform.elength1000"), "LGET1000");
        input.setValue(propValues.getProperty("jco.perform.ilength0332"), "LGIT0332");
        input.setValue(propValues.getProperty("jco.perform.ilength1000"), "LGIT1000");
        input.setValue(propValues.getProperty("jco.perform.checktable"), "CHECKTAB");
        RemoteFunctions.ParameterList tables = function.getTableParameterList();
        // The counts are read back with getInt so fillTable receives integers. With the default
        // "0", fillTable returns at once and the import tables stay unfilled.
        fillTable(tables.getTable("ITAB0332"), input.getInt("LGIT0332"));
        fillTable(tables.getTable("ITAB1000"), input.getInt("LGIT1000"));

        // establish link  to SAP-System
        try
        {
          client.execute(function);
        }
        catch (System.Exception ex)
        {
          @out.println("STFC_PERFORMANCE call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }

        // covert parameters
        RemoteFunctions.ParameterList output = function.getExportParameterList();
        @out.println("Import Parameter CHECKTAB: " + input.getValue("CHECKTAB"));
        @out.println("Import Parameter LGIT0332: " + input.getValue("LGIT0332"));
        @out.println("Import Parameter LGIT1000: " + input.getValue("LGIT1000"));
        @out.println("Import Parameter LGET0332: " + input.getValue("LGET0332"));
        @out.println("Import Parameter LGET1000: " + input.getValue("LGET1000"));
        @out.println("\nExport Parameter EXITCODE: " + output.getValue("EXITCODE"));
        @out.println("Export Parameter TEXT0332: '" + output.getValue("TEXT0332") + "'");
        @out.println("Export Parameter TEXT1000: '" + output.getValue("TEXT1000") + "'");

        @out.println();
        // Export tables are checked against the LGET counts and import tables against the LGIT
        // counts. CHECKTAB decides whether contents are compared as well as row counts.
        @out.println(checkTable("Export", tables.getTable("ETAB0332"), "0332", input.getInt("LGET0332"), input.getString("CHECKTAB")));
        @out.println(checkTable("Export", tables.getTable("ETAB1000"), "1000", input.getInt("LGET1000"), input.getString("CHECKTAB")));
        @out.println(checkTable("Import", tables.getTable("ITAB0332"), "0332", input.getInt("LGIT0332"), input.getString("CHECKTAB")));
        @out.println(checkTable("Import", tables.getTable("ITAB1000"), "1000", input.getInt("LGIT1000"), input.getString("CHECKTAB")));

        // With display_tab Y, every parameter in the table list is printed without field names or
        // line headers.
        if (propValues.getProperty("jco.perform.display_tab").Equals("Y", StringComparison.OrdinalIgnoreCase))
        {
          ask("\n\nHit return key to display internal tables on screen", null);
          // getFieldCount here counts the table parameters, so each of them is displayed in turn.
          for (int i = 0; i < tables.getFieldCount(); i++)
          {
            @out.println("\n\nTable: " + tables.getName(i));
            displayParameters(tables, i, false);
          }
        }
        // disconnect
        finalizeCall();
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
      " SAP JCo TEST - " + PERFORMANCE_TEST + " " + rhomb2 +
      "\n\n"
      );
    }


    /**
     * Test the operation SAP JCo providing test functions for flat inhomogeneous
     * structures and tables.
     **/
    private static void runStructureTest()
    {
      @out.println("\n\n" + rhomb1 +
      " SAP JCo TEST - " + STRUCTURE_TEST + " " + rhomb1 +
      "\n\n"
      );
      numberOfCall = 0;
      while (numberOfCall < numberOfCalls)
      {
        // The import structure is filled field by field, then handed to the table. After the call,
        // the import, export and table lists are printed.
        initCall("STFC_STRUCTURE");

        // generate Input Structure
        RemoteFunctions.Structure importStruct = function.getImportParameterList().getStructure("IMPORTSTRUCT");
        // Fixed values covering float, integer, character, time, date and long text fields.
        importStruct.setValue(1000000.0,  "RFCFLOAT");
        importStruct.setValue("A",        "RFCCHAR1");
        importStruct.setValue(1000,       "RFCINT2");
        importStruct.setValue(10,         "RFCINT1");
        importStruct.setValue("EXT.",     "RFCCHAR4");
        importStruct.setValue(100000,     "RFCINT4");
        // The hex field receives raw bytes rather than a string.
        importStruct.setValue(new byte[]{49, 50, 51}, "RFCHEX3");
        importStruct.setValue("BC",       "RFCCHAR2");
        importStruct.setValue("124500",   "RFCTIME");
        importStruct.setValue("19960924", "RFCDATE");
        importStruct.setValue("01234567890123456789012345678901234567890123456789", "RFCDATA1");
        importStruct.setValue("01234567890123456789012345678901234567890123456789", "RFCDATA2");

        // generate Input Table
        RemoteFunctions.Table importTable = function.getTableParameterList().getTable("RFCTABLE");
        // copyFrom receives the filled import structure, so RFCTABLE is built from it before the
        // call.
        importTable.copyFrom(importStruct);

        // establish link  to SAP-System
        try
        {
          client.execute(function);
        }
        catch (System.Exception ex)
        {
          @out.println("STFC_STRUCTURE call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }

        // covert parameters
        @out.println("Import Parameter IMPORTSTRUCT:\n");
        // Index 0 is passed for each list, so only its first parameter is printed. Structure
        // fields and table rows are printed recursively with field names.
        displayParameters(function.getImportParameterList(), 0, true);
        @out.println("\nExport Parameter ECHOSTRUCT:\n");
        displayParameters(function.getExportParameterList(), 0, true);
        @out.println("\nInternal Table RFCTABLE:");
        displayParameters(function.getTableParameterList(), 0, true);

        // disconnect
        finalizeCall();
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
      " SAP JCo TEST - " + STRUCTURE_TEST + " " + rhomb2 +
      "\n\n"
      );
    }

    /**
     * Test the operation of SAP JCo providing test functions for SAP transactional RFC.
     **/
    private static void runTranRfcTest()
    {
      // The TID manager records the state of each transaction id, first created and then
      // confirmed, under this file name.
      TidManager tidManager = new TidManager("trfctest.tid");

      @out.println("\n\n" + rhomb1 +
       " SAP JCo TEST - " + TRANSACTIONAL_RFC + " " + rhomb1 +
       "\n\n"
       );
      numberOfCall = 0;
      while (numberOfCall < numberOfCalls)
      {
        // TCPICDAT gets ten lines per repetition. Each line carries its loop index and the
        // repetition number, so lines from different calls can be told apart.
        initCall("STFC_WRITE_TO_TCPIC");

        RemoteFunctions.Table tcpiclog = function.getTableParameterList().getTable("TCPICDAT");
        for (int i = 0; i < 10; i++)
        {
          // appendRow comes before setValue, so each value goes into the row just appended.
          tcpiclog.appendRow();
          // structure TCPICDATA ... only one component
          tcpiclog.setValue(
            "Line No " + i + " ASYN-Test - " + numberOfCall + " :  12345678901234567890123456789012",
            "LINE");
        }

        string tid;
        try
        {
          // The TID is created and recorded before the call, so a failure during execute leaves it
          // recorded as created but not confirmed. The return after exit lets tid count as
          // assigned on every path that reaches execute.
          tid = client.createTID();
          tidManager.update_TID(tid, TidManager.CREATED);
        }
        catch (System.Exception ex)
        {
          @out.println("createTID call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
          return;
        }

        try
        {
          // Passing the TID makes this a transactional call rather than a plain execute.
          client.execute(function, tid);
        }
        catch (System.Exception ex)
        {
          @out.println("STFC_WRITE_TO_TCPIC call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }

        // If the connection is no longer alive after the call, a new client is created and
        // connected so the TID can still be confirmed. finalizeCall later disconnects whichever
        // client is current.
        if (!client.isAlive())
        {
          try
          {
            client = RemoteFunctions.createClient(propValues);
            client.connect();
          }
          catch (System.Exception ex)
          {
            @out.println("Cannot create client, error message: \n");
            displayException(ex);
            java.lang.System.exit(1);
            return;
          }
        }

        try
        {
          // Confirmation is recorded in the TID manager only after confirmTID returns.
          client.confirmTID(tid);
          tidManager.update_TID(tid, TidManager.CONFIRMED);
        }
        catch (System.Exception ex)
        {
          @out.println("confirmTID call failed, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }

        // End the test. dispose all existing connections to the SAP system
        // ----------------------------------------------------------------
        finalizeCall();
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
        " SAP JCo TEST - " + TRANSACTIONAL_RFC + " " + rhomb2 +
        "\n\n"
        );
    }

    //////////////////////////////////////////////////////
    //// Private Methods

    /**
     * Store the current properties in the file 'jrfctest.props'.
     * The derived connection and logon properties are removed before storing.
     **/
    private static void storeProperties()
    {
      // remove the derived properties before storing
      propValues.remove("jco.client.r3name");
      // These removals drop every key that correctProperties derives from the i-prefixed inputs,
      // logon data included. The file keeps only the entered settings, and the derived keys are
      // rebuilt on the next first call.
      propValues.remove("jco.client.mhost");
      propValues.remove("jco.client.group");
      propValues.remove("jco.client.ashost");
      propValues.remove("jco.client.sysnr");
      propValues.remove("jco.client.tpname");
      propValues.remove("jco.client.tphost");
      propValues.remove("jco.client.gwhost");
      propValues.remove("jco.client.gwserv");
      propValues.remove("jco.client.dest");
      propValues.remove("jco.client.profile_name");
      propValues.remove("jco.client.snc_mode");
      propValues.remove("jco.client.snc_lib");
      propValues.remove("jco.client.snc_partnername");
      propValues.remove("jco.client.abap_debug");
      propValues.remove("jco.client.use_sapgui");
      propValues.remove("jco.client.trace");
      propValues.remove("jco.client.client");
      propValues.remove("jco.client.user");
      propValues.remove("jco.client.passwd");
      propValues.remove("jco.client.lang");

      // The repository logon copy is cleared too; correctProperties rebuilds it for type E.
      propReposValues.clear();
      RfcTest.storeProperties(propValues, properties_filename, "client properties of JRfcTest");
    }

    /**
     * Load the initial properties of JRfcTest from the file
     * 'jrfctest.props'. Then, changes of parameters can be
     * made during this test.
     **/
    private static void loadProperties()
    {
      // Each key in the file overwrites the default from initProperties. Keys missing from the
      // file keep their defaults.
      java.util.Properties prop = RfcTest.loadProperties(properties_filename);
      java.util.Enumeration enumeration = prop.propertyNames();
      while (enumeration.hasMoreElements())
      {
        string key = (string)enumeration.nextElement();
        propValues.setProperty(key, prop.getProperty(key));
      }
    }

    /**
     * Displays connection parameters.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displayConnectionParam(int println)
    {
      // The type is shown or asked first, and the branches below read the possibly new value, so
      // follow-up prompts match the type just entered. Entering 2, for example, leads to the
      // destination, gateway host and gateway service only.
      display("jco.client.type", println, SERVER_TYPE_ANSWER);
      if (propValues.getProperty("jco.client.type").Equals("3")) // R/3
      {
        display("jco.client.load_balancing", println, YN_ANSWER);
        // For R/3, N asks for one application server and system number. Any other value asks for
        // the system name, message server and group.
        if (propValues.getProperty("jco.client.load_balancing").Equals("N", StringComparison.OrdinalIgnoreCase))
        {
          display("jco.client.iashost", println);
          display("jco.client.isysnr", println);
        }
        else
        {
          display("jco.client.ir3name", println);
          display("jco.client.imhost", println);
          display("jco.client.igroup", println);
        }
        display("jco.client.isnc_mode", println, YN_ANSWER);
        if (propValues.getProperty("jco.client.isnc_mode").Equals("Y", StringComparison.OrdinalIgnoreCase))
        {
          display("jco.client.isnc_lib", println);
          display("jco.client.isnc_partnername", println);
        }
      }
      else if (propValues.getProperty("jco.client.type").Equals("2")) //R/2
      {
        display("jco.client.idest", println);
        display("jco.client.igwhost", println);
        display("jco.client.igwserv", println);
      }
      else if (propValues.getProperty("jco.client.type").Equals("E", StringComparison.OrdinalIgnoreCase)) // external
      {
        // For external servers, Y on registration asks only the program ID. Any other answer asks
        // for the partner host and program name.
        display("jco.client.registprog", println, YN_ANSWER);
        display("jco.client.igwhost", println);
        display("jco.client.igwserv", println);
        if (propValues.getProperty("jco.client.registprog").Equals("Y", StringComparison.OrdinalIgnoreCase))
          display("jco.client.tpid", println);
        else
        {
          display("jco.client.itphost", println);
          display("jco.client.itpname", println);
        }
        display("jco.client.isnc_mode", println, YN_ANSWER);
        if (propValues.getProperty("jco.client.isnc_mode").Equals("Y", StringComparison.OrdinalIgnoreCase))
        {
          display("jco.client.isnc_lib", println);
          display("jco.client.isnc_partnername", println);
        }
      }
      else if (propValues.getProperty("jco.client.type").Equals("F", StringComparison.OrdinalIgnoreCase)) //FILE
      {
        display("jco.client.iprofile_name", println);
      }
      else
      {
        // Any other type ends the program here, before a test can run.
        @out.println("Server or Connection Type '" + propValues.getProperty("jco.client.type") + "' is not supported.");
        @out.println("Adapt method displayConnectionParam!");
        java.lang.System.exit(1);
      }
    }

    /**
     * Displays RFC-specific parameters.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displayRfcSpecificParam(int println)
    {
      // Only type 3 offers ABAP debugging and SAPGUI settings. Both trace settings are shown for
      // every type.
      if (propValues.getProperty("jco.client.type").Equals("3", StringComparison.OrdinalIgnoreCase)) // R/3
      {
        display("jco.client.iabap_debug", println, YN_ANSWER);
        // Debugging forces SAPGUI on and visible. Both values are set here and only shown with 0,
        // so they cannot be edited while debugging is Y.
        if (propValues.getProperty("jco.client.iabap_debug").Equals("y", StringComparison.OrdinalIgnoreCase)) // y -> SAPGUI with RFC
        {
          propValues.setProperty("jco.client.iuse_sapgui", "Y");
          propValues.setProperty("jco.client.sapgui_invisible", "N");
          display("jco.client.iuse_sapgui", 0, YN_ANSWER);
          display("jco.client.sapgui_invisible", 0, YN_ANSWER);
        }
        else
        {
          display("jco.client.iuse_sapgui", println, YN_ANSWER);
          // The invisible-GUI question is asked only when SAPGUI is used.
          if (propValues.getProperty("jco.client.iuse_sapgui").Equals("y", StringComparison.OrdinalIgnoreCase))
            display("jco.client.sapgui_invisible", println, YN_ANSWER);
        }
      }
      display("jco.client.itrace", println, YN_ANSWER);
      display("jco.client.jco_trace_level", println, NUMBER_ANSWER);
    }

    /**
     * Displays SAP LOGON parameters.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displaySapLogonParam(int println)
    {
      // The client number must parse as an integer when asked; user, password and language are
      // accepted as typed.
      display("jco.client.iclient", println, NUMBER_ANSWER);
      display("jco.client.iuser", println);
      display("jco.client.ipasswd", println);
      display("jco.client.ilang", println);
      // For external servers the application host and system number are asked here as well.
      // correctProperties copies them into propReposValues for the repository connection.
      if (propValues.getProperty("jco.client.type").Equals("E", StringComparison.OrdinalIgnoreCase)) // external
      {
        display("jco.client.iashost", println);
        display("jco.client.isysnr", println);
      }
    }

    /**
     * Displays Performance parameters.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displayPerformanceParam(int println)
    {
      // All four line counts must parse as integers. Values below 1 make fillTable leave the
      // import tables untouched.
      display("jco.perform.elength0332", println, NUMBER_ANSWER);
      display("jco.perform.elength1000", println, NUMBER_ANSWER);
      display("jco.perform.ilength0332", println, NUMBER_ANSWER);
      display("jco.perform.ilength1000", println, NUMBER_ANSWER);
      display("jco.perform.checktable", println, YN_ANSWER);
      display("jco.perform.display_tab", println, YN_ANSWER);
    }

    /**
     * Displays SAPGUI parameters.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displaySapGuiParam(int println)
    {
      // Shown only for the SAPGUI_PARAM group, which no menu case currently passes.
      display("jco.gui.test_type", println, FT_ANSWER);
      display("jco.gui.fm_name", println);
      display("jco.gui.transaction_name", println);
    }

    /**
     * Displays the number of calls for the RFC program test.
     *
     * @param println  0 only displays the values, otherwise they are asked for
     **/
    private static void displayNumberOfCalls(int println)
    {
      @out.println();
      // close_connect is offered only when more than one call is set. With 1, finalizeCall
      // disconnects after the single call anyway.
      display("jco.run.number_of_calls", println, NUMBER_ANSWER);
      if (java.lang.Integer.parseInt(propValues.getProperty("jco.run.number_of_calls")) > 1)
        display("jco.run.close_connect", println, YN_ANSWER);
      @out.println();
    }

    /**
     * Displays a parameter or asks for it until a valid answer is given.
     *
     * @param index  key of the parameter
     * @param println  0 only displays the value, otherwise it is asked for
     * @param answer  type of the expected answer, e.g. y/n
     **/
    private static void display(string index, int println, string answer)
    {
      // With no answer type, or in display-only mode, the two-argument overload prints or asks
      // without validation.
      if (answer == null || println == 0)
      {
        display(index, println);
        return;
      }
      string answerstring = null;
      string xxxxx = "XXXXXX";
      string passw;
      // For the password key, the masked text is passed instead of the stored value.
      if (index.Equals("jco.client.ipasswd"))
        passw = xxxxx;
      else
        passw = propValues.getProperty(index);
      // Yes/No
      if (answer.Equals(YN_ANSWER))
      {
        while (true)
        {
          answerstring = ask(propLabels.getProperty(index), passw);
          // Y/N and F/T answers are upper-cased, so they are stored as Y, N, F or T whatever case
          // was typed.
          answerstring = answerstring.ToUpper();
          if (answerstring.Equals("Y"))
            break;
          if (answerstring.Equals("N"))
            break;
        }
      }
      // "F"unction module or "T"ransaction
      else if (answer.Equals(FT_ANSWER))
      {
        while (true)
        {
          answerstring = ask(propLabels.getProperty(index), passw);
          answerstring = answerstring.ToUpper();
          if (answerstring.Equals("F"))
            break;
          if (answerstring.Equals("T"))
            break;
        }
      }
      // "E"xternal, "F"ile, "2"/"3"
      else if (answer.Equals(SERVER_TYPE_ANSWER))
      {
        // 2 and 3 must match exactly, while F and E match in any case. The answer is stored as
        // typed, so later checks compare F and E ignoring case.
        while (true)
        {
          answerstring = ask(propLabels.getProperty(index), passw);
          if (answerstring.Equals("3"))
            break;
          if (answerstring.Equals("2"))
            break;
          if (answerstring.Equals("F", StringComparison.OrdinalIgnoreCase))
            break;
          if (answerstring.Equals("E", StringComparison.OrdinalIgnoreCase))
            break;
        }
      }
      // Number
      else if (answer.Equals(NUMBER_ANSWER))
      {
        while (true)
        {
          answerstring = ask(propLabels.getProperty(index), passw);
          try
          {
            // Only checks that the answer parses; the text itself is stored, not the parsed
            // number.
            java.lang.Integer.parseInt(answerstring);
          }
          catch (java.lang.NumberFormatException)
          {continue;}
          break;
        }
      }
      // The validated answer replaces the previous value under the same key.
      propValues.setProperty(index, answerstring);
    }

    /**
     * Displays a parameter or asks for it.
     *
     * @param index  key of the parameter
     * @param println  0 only displays the value, otherwise it is asked for
     **/
    private static void display(string index, int println)
    {
      // Password values are masked in both print and ask modes.
      string xxxxx = "XXXXXX";
      string display;
      if (index.Equals("jco.client.ipasswd"))
      {
        display = xxxxx;
        propValues.getProperty(index);
      }
      else
        display = propValues.getProperty(index);
      // With 0, the label and value are printed on one line. Otherwise the answer from ask, or
      // from askSecure for the password key, replaces the stored value.
      if (println == 0)
      {
        @out.println(propLabels.getProperty(index) + " " + display);
      }
      else
      {
        string retString;
        // do not display the password
        if (index.Equals("jco.client.ipasswd"))
          retString = askSecure(propLabels.getProperty(index), display);
        else
          retString = ask(propLabels.getProperty(index), display);
        propValues.setProperty(index, retString);
      }
    }

    /**
     * Initializes somewhat before calling RFC.
     * Connect to and instantiate a Function object containing the RFC meta
     * data.
     * <BR><P>
     * The connection and the repository are only created for the first call
     * or if the connection is closed after each call.
     *
     * @param name  name of Function module
     **/
    private static void initCall(string name)
    {
      // The first repetition of each test rebuilds the derived keys and reads numberOfCalls, so
      // edits from defineParameters take effect.
      if (numberOfCall == 0)
      {
        correctProperties();
      }

      // prepare connection
      if (
           propValues.getProperty("jco.run.close_connect").Equals("y", StringComparison.OrdinalIgnoreCase) ||
           numberOfCall == 0
          )
      {
        // Connects on the first repetition, or on every repetition when close_connect is y.
        // Otherwise later repetitions reuse client and myRepos from the first.
        try
        {
          client = RemoteFunctions.createClient(propValues);
          client.connect();
        }
        catch (System.Exception ex)
        {
          @out.println("Cannot create client, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }
        // External servers need separate logon data for the repository pool, which
        // correctProperties puts in propReposValues. Other types use propValues itself. The pool
        // size is 10.
        if (propValues.getProperty("jco.client.type").Equals("E", StringComparison.OrdinalIgnoreCase)) // exteral server
          RemoteFunctions.addClientPool(REPOS_CLIENTS, 10, propReposValues);
        else
          RemoteFunctions.addClientPool(REPOS_CLIENTS, 10, propValues);
        myRepos = RemoteFunctions.createRepository("MYRepository", REPOS_CLIENTS);
      }
      // create function
      try
      {
        // A null template is turned into an exception so it takes the same error path: message,
        // disconnect if a client exists, then exit.
        IFunctionTemplate template = myRepos.getFunctionTemplate(name);
        if (template == null)
          throw new java.lang.RuntimeException("No meta data are available for " + name);

        // A new function object per call, so parameter values never carry over from the previous
        // repetition.
        function = new RemoteFunctions.Function(template);
      }
      catch (System.Exception ex)
      {
        @out.println("Cannot get function object of " + name + ", error message: \n");
        displayException(ex);
        if (client != null)
          client.disconnect();
        java.lang.System.exit(1);
      }
    }

    /**
     * Finalizes on closing connection.
     * <P>
     * Disconnect the connection.
     **/
    private static void finalizeCall()
    {
      // Disconnects and removes the pool whenever initCall will reconnect next time, or after the
      // last repetition, so each addClientPool is matched by a removeClientPool.
      if (
          propValues.getProperty("jco.run.close_connect").Equals("y", StringComparison.OrdinalIgnoreCase) ||
          numberOfCall + 1 == numberOfCalls
         )
      {
        try
        {
          client.disconnect();
          RemoteFunctions.removeClientPool(REPOS_CLIENTS);
        }
        catch (System.Exception ex)
        {
          @out.println("Cannot disconnect clients, error message: \n");
          displayException(ex);
          java.lang.System.exit(1);
        }
      }
    }

    /**
     * Fills a table with a line header followed by repeating digits.
     *
     * @param table  table to be filled
     * @param length  number of table lines
     **/
    private static void fillTable(RemoteFunctions.Table table, int length)
    {
      // Lengths below 1 return before deleteAllRows, so the table keeps whatever rows it already
      // had.
      if (length < 1)
        return;
      // Clearing before appending leaves exactly length rows.
      table.deleteAllRows();
      table.appendRows(length);
      for (int i = 0; i < length; i++)
      {
        table.setRow(i);
        // Each row starts with a header padded with spaces to 40 characters. The first column then
        // continues with digits from position 40, each digit equal to its position modulo 10.
        string fillString = "Line Length: " + table.getTabLength() + " Line No.: " + (i + 1);
        for (int k = fillString.Length; k < 40; k++)
          fillString = fillString + " ";
        for (int j = 0; j < table.getNumColumns(); j++)
        {
          int start_pos;
          // Only the first column carries the header. Every other column is reset to empty and
          // filled from position 0, giving "0123456789..." up to the field length.
          if (j == 0)
            start_pos = 40;
          else
          {
            start_pos = 0;
            fillString = "";
          }
          // Example: a first column of length 45 gets the padded header followed by "01234" for
          // positions 40 to 44.
          for (int i2 = start_pos; i2 < table.getField(j).getLength(); i2++)
            fillString += i2 % 10;
          table.setValue(fillString, j);
        }
      }
    }

    /**
     * Check the contents of the tables.
     * According <BR>
     * - to 'ITAB' that has been passed <BR>
     * - that 'ETAB' that has been received.<BR>
     * The entries should be the same.
     *
     * @param title  display message on the type of the check table
     * @param input  table, which should be checked
     * @param lengthString  desired length of the table
     * @param number  desired number will be compared with the actual number
     * @param check  paramter determines if the table values should be checked
     * @return  message about the result of the test
     **/
    private static string checkTable(string title, RemoteFunctions.Table input, string lengthString, int number, string check)
    {
      // Three outcomes: a wrong row count, a count-only pass when check is not Y, or a full
      // content check.
      int length = input.getNumRows();
      string retMessage = title + " table (length " + lengthString + "):";
      if (length != number)
        retMessage = retMessage + "  ERROR:  #Lines = " + length + "  Expected: " + number;
      else if (!check.ToUpper().Equals("Y"))
        retMessage = retMessage + "  #Lines = " + length + ": OK,  Contents: NO CHECK";
      else
      {
        // An empty table whose expected count is 0 goes straight to OK.
        if (!input.isEmpty())
        {
          for (int i = 0; i < length; i++)
          {
            input.setRow(i);
            for (int j = 0; j < input.getNumColumns(); j++)
            {
              string tabElement = input.getString(j);
              int newfillPos;
              if (j == 0)
                newfillPos = 40;
              else
                newfillPos = 0;
              // Compares each character from the start position with its expected digit k % 10. It
              // returns at the first mismatch, reporting the 1-based line and 0-based position.
              for (int k = newfillPos; k < tabElement.Length; k++)
              {
                if (!tabElement.Substring(k, 1).Equals((k % 10).ToString()))
                {
                  retMessage = retMessage + " ERROR at line " + (i + 1) + " position " + k + ":  " + tabElement.Substring(k, 1) + "/" + k % 10;
                  return retMessage;
                }
              }
              // A value shorter than its field also fails. A first column of 43 characters in a
              // 45-character field reports position 43 and digit 3; a first column shorter than 40
              // reports position 40 and digit 0.
              if (tabElement.Length < input.getField(j).getLength())
              {
                int tpos, element_length;
                if (j == 0 && tabElement.Length < 40)
                {
                  tpos = 40;
                  element_length = 0;
                }
                else
                {
                  tpos = tabElement.Length;
                  element_length = tabElement.Length % 10;
                }
                retMessage = retMessage + " ERROR at line " + (i + 1) + " position " + tpos + ":   /" + element_length;
                return retMessage;
              }
            }
          }
        }
        // Reached only when every row and column passed, or when the table was empty.
        retMessage = retMessage + "  #Lines = " + length + ": OK,  Contents: OK";
      }
      return retMessage;
    }

    /**
     * This method displays any kind of input. Input might be structure,
     * table or simple fields.
     * <BR><P>
     * If the field is a structure or table,
     * the method calls itself for all fields that are included.
     *
     * @param input  record holding the field
     * @param index  position of the field in the record
     * @param displayText  defines if field names and line numbers are printed
     **/
    protected internal static void displayParameters(RemoteFunctions.Record input, int index, bool displayText)
    {
      // Dispatches on field type: structures and tables recurse into their fields, and every other
      // type prints one value.
      switch (input.getType(index))
      {
        case RemoteFunctions.TYPE_INVALID:
          @out.println("Parameter " + input.getName(index) + " has invalid type " + input.getType(index));
          break;
        case RemoteFunctions.TYPE_STRUCTURE:
        {
          RemoteFunctions.Structure structure = input.getStructure(index);
          for (int i = 0; i < structure.getFieldCount(); i++)
            displayParameters(structure, i, displayText);
          break;
        }
        case RemoteFunctions.TYPE_TABLE:
        {
          RemoteFunctions.Table table = input.getTable(index);
          if (table.isEmpty())
            break;
          // Moves the row cursor to the first row and advances it after each row, so every column
          // read in the inner loop belongs to row i.
          table.firstRow();
          for (int i = 0; i < table.getNumRows(); i++)
          {
            if (displayText)
              @out.println("\nLine No.: " + (i + 1));
            for (int j = 0; j < table.getNumColumns(); j++)
              displayParameters(table, j, displayText);
            table.nextRow();
          }
          break;
        }
        default:
          // displayText decides whether the field name precedes the value.
          if (displayText)
            @out.println(input.getName(index) + ": " + input.getString(index));
          else
            @out.println(input.getString(index));
          break;
      }
    }

    /**
     * Corrections in properites that are dependent on other
     * properites.
     **/
    private static void correctProperties()
    {
      // Sets the repetition count for the current test from the stored text.
      numberOfCalls = java.lang.Integer.parseInt(propValues.getProperty("jco.run.number_of_calls"));
      // For R/3 only one address set is kept: either a direct application server with system
      // number, or a message server with group. The other set is removed.
      if (
           propValues.getProperty("jco.client.type").Equals("3")
          ) // R/3
      {
        if (propValues.getProperty("jco.client.load_balancing").Equals("N", StringComparison.OrdinalIgnoreCase))
        {
          propValues.setProperty("jco.client.ashost", propValues.getProperty("jco.client.iashost"));
          propValues.setProperty("jco.client.sysnr", propValues.getProperty("jco.client.isysnr"));
          propValues.remove("jco.client.r3name");
          propValues.remove("jco.client.mhost");
          propValues.remove("jco.client.group");
        }
        else
        {
          propValues.setProperty("jco.client.r3name", propValues.getProperty("jco.client.ir3name"));
          propValues.setProperty("jco.client.mhost", propValues.getProperty("jco.client.imhost"));
          propValues.setProperty("jco.client.group", propValues.getProperty("jco.client.igroup"));
          propValues.remove("jco.client.ashost");
          propValues.remove("jco.client.sysnr");
        }
      }
      // R/2 gets destination and gateway keys. For every other type the dest key is removed.
      if (propValues.getProperty("jco.client.type").Equals("2")) // R/2
      {
        propValues.setProperty("jco.client.dest", propValues.getProperty("jco.client.idest"));
        propValues.setProperty("jco.client.gwhost", propValues.getProperty("jco.client.igwhost"));
        propValues.setProperty("jco.client.gwserv", propValues.getProperty("jco.client.igwserv"));
        propValues.remove("jco.client.tpname");
      }
      else
        propValues.remove("jco.client.dest");

      if (propValues.getProperty("jco.client.type").Equals("E", StringComparison.OrdinalIgnoreCase)) // external
      {
        // External servers always get a tpname: the registered program ID when registering,
        // otherwise the program name together with its host.
        if (propValues.getProperty("jco.client.registprog").Equals("y", StringComparison.OrdinalIgnoreCase))
        {
          propValues.setProperty("jco.client.tpname", propValues.getProperty("jco.client.tpid"));
        }
        else
        {
          propValues.setProperty("jco.client.tpname", propValues.getProperty("jco.client.itpname"));
          propValues.setProperty("jco.client.tphost", propValues.getProperty("jco.client.itphost"));
        }
        propValues.setProperty("jco.client.gwhost", propValues.getProperty("jco.client.igwhost"));
        propValues.setProperty("jco.client.gwserv", propValues.getProperty("jco.client.igwserv"));
      }
      if (propValues.getProperty("jco.client.type").Equals("F", StringComparison.OrdinalIgnoreCase)) // FILE
      {
        propValues.setProperty("jco.client.profile_name", propValues.getProperty("jco.client.iprofile_name"));
      }

      // An SNC input of Y becomes snc_mode "1" with library and partner name. Otherwise all three
      // derived keys are removed.
      if (propValues.getProperty("jco.client.isnc_mode").Equals("Y", StringComparison.OrdinalIgnoreCase))
      {
        propValues.setProperty("jco.client.snc_mode", "1");
        propValues.setProperty("jco.client.snc_lib", propValues.getProperty("jco.client.isnc_lib"));
        propValues.setProperty("jco.client.snc_partnername", propValues.getProperty("jco.client.isnc_partnername"));
      }
      else
      {
        propValues.remove("jco.client.snc_mode");
        propValues.remove("jco.client.snc_lib");
        propValues.remove("jco.client.snc_partnername");
      }

      if (propValues.getProperty("jco.client.iabap_debug").Equals("Y", StringComparison.OrdinalIgnoreCase))
        propValues.setProperty("jco.client.abap_debug", "1");
      else
        propValues.setProperty("jco.client.abap_debug", "0");

      // use_sapgui becomes 0 when SAPGUI is off, 1 when it is visible and 2 when it is invisible.
      if (propValues.getProperty("jco.client.iuse_sapgui").Equals("N", StringComparison.OrdinalIgnoreCase))
        propValues.setProperty("jco.client.use_sapgui", "0");
      else
      {
        if (propValues.getProperty("jco.client.sapgui_invisible").Equals("N", StringComparison.OrdinalIgnoreCase))
          propValues.setProperty("jco.client.use_sapgui", "1"); // visible sapgui
        else
          propValues.setProperty("jco.client.use_sapgui", "2"); // invisible sapgui
      }

      if (propValues.getProperty("jco.client.itrace").Equals("Y", StringComparison.OrdinalIgnoreCase))
        propValues.setProperty("jco.client.trace", "1");
      else
        propValues.setProperty("jco.client.trace", "0");

      // The trace level is applied to RemoteFunctions as a whole. The current directory is set as
      // trace path only for levels above 0.
      int level = java.lang.Integer.parseInt(propValues.getProperty("jco.client.jco_trace_level"));
      RemoteFunctions.setTraceLevel(level);
      if (level > 0)
      {
        RemoteFunctions.setTracePath(".");
      }

      // Logon data goes to propReposValues for type E and to propValues for other types, matching
      // the set initCall passes to addClientPool.
      if (propValues.getProperty("jco.client.type").Equals("E", StringComparison.OrdinalIgnoreCase))
      {
        propReposValues.setProperty("jco.client.client", propValues.getProperty("jco.client.iclient"));
        propReposValues.setProperty("jco.client.user", propValues.getProperty("jco.client.iuser"));
        propReposValues.setProperty("jco.client.passwd", propValues.getProperty("jco.client.ipasswd"));
        propReposValues.setProperty("jco.client.lang", propValues.getProperty("jco.client.ilang"));
        propReposValues.setProperty("jco.client.ashost", propValues.getProperty("jco.client.iashost"));
        propReposValues.setProperty("jco.client.sysnr", propValues.getProperty("jco.client.isysnr"));
      }
      else
      {
        propValues.setProperty("jco.client.client", propValues.getProperty("jco.client.iclient"));
        propValues.setProperty("jco.client.user", propValues.getProperty("jco.client.iuser"));
        propValues.setProperty("jco.client.passwd", propValues.getProperty("jco.client.ipasswd"));
        propValues.setProperty("jco.client.lang", propValues.getProperty("jco.client.ilang"));
      }
    }

    /**
     * Initialization of the default property values.
     **/
    private static void initProperties()
    {
      // Defaults for every key the prompts and correctProperties read, so a value exists even
      // without a properties file.
      propValues.setProperty("jco.client.type", "3");
      // !!!!    load balancing    !!!!
      propValues.setProperty("jco.client.load_balancing", "Y");
      // application Server
      propValues.setProperty("jco.client.iashost", "appserver.example");
      propValues.setProperty("jco.client.isysnr", "53");
      // message server
      propValues.setProperty("jco.client.ir3name", "BIN");
      propValues.setProperty("jco.client.imhost", "appserver.example");
      propValues.setProperty("jco.client.igroup", "PUBLIC");
      // SNC
      propValues.setProperty("jco.client.isnc_mode", "N");
      propValues.setProperty("jco.client.snc_mode", "0");
      // for R/2
      propValues.setProperty("jco.client.idest", "K50");
      propValues.setProperty("jco.client.igwhost", "gateway.example");
      propValues.setProperty("jco.client.igwserv", "sapgw00");
      // for External: server starts JCo
      propValues.setProperty("jco.client.registprog", "Y");
      propValues.setProperty("jco.client.tpid", "jrfcserv");
      propValues.setProperty("jco.client.itpname", "/bas/BIN/gen/dbg/nintel/srfcserv");
      propValues.setProperty("jco.client.itphost", "appserver.example");
      // for File
      propValues.setProperty("jco.client.iprofile_name", "profil_gen.txt");

      propValues.setProperty("jco.client.isnc_lib", "C:\\Program Files\\SECUDE\\SECUDE for R3\\secude.dll");
      propValues.setProperty("jco.client.isnc_partnername", "s:sample@snchost.example");

      //SAP-LOGON parameters
      propValues.setProperty("jco.client.iclient", "000");
      propValues.setProperty("jco.client.iuser", "SAPCPIC");
      propValues.setProperty("jco.client.ipasswd", "XXXXXX");
      propValues.setProperty("jco.client.ilang", "E");

      // with R/3-server-concurrent-debugging
      propValues.setProperty("jco.client.iabap_debug", "N");
      propValues.setProperty("jco.client.iuse_sapgui", "N");
      propValues.setProperty("jco.client.sapgui_invisible", "N");
      // JCo internal trace
      propValues.setProperty("jco.client.itrace", "N");
      propValues.setProperty("jco.client.jco_trace_level", "0");

      // Properties of RFC with SAPGUI
      // "F"-Lesen des Funktionsmodul Namen vom JRfcTest oder manuell
      // "T"-Lesen des Transaktionsnamen vom JRfcTest oder manuell
      propValues.setProperty("jco.gui.test_type", "F");
      // fuer Funktionsmodul
      propValues.setProperty("jco.gui.fm_name", "STFC_SAPGUI");
      // fuer Transaktionsnamen
      propValues.setProperty("jco.gui.transaction_name", "SE38");

      // Properties of Performance Test
      propValues.setProperty("jco.perform.elength0332", "0");
      propValues.setProperty("jco.perform.elength1000", "0");
      propValues.setProperty("jco.perform.ilength0332", "0");
      propValues.setProperty("jco.perform.ilength1000", "0");
      propValues.setProperty("jco.perform.checktable", "N");
      propValues.setProperty("jco.perform.display_tab", "N");

      propValues.setProperty("jco.run.number_of_calls", "1");
      propValues.setProperty("jco.run.close_connect", "N");

      // Loaded last so values from the file override these defaults.
      loadProperties();
    }

    /**
     * Test the operation SAP JCo providing test functions for RFC with SAP GUI
     * The implementation is not yet finished.
     **/
    private static void runSapguiTest()
    {
      @out.println("\n\n" + rhomb1 +
      " SAP JCo TEST - " + RFC_WITH_SAPGUI + " " + rhomb1 +
      "\n\n"
      );
      numberOfCall = 0;

      while (numberOfCall < numberOfCalls)
      {
        @out.println("Not implemented, yet.");
        if (numberOfCalls > numberOfCall + 1)
        {
          ask("\n\n\nHit return key for next RFC call", null);
          @out.println("\n\n");
        }
        numberOfCall++;
      }
      @out.println("\n\n" + rhomb2 +
      " SAP JCo TEST - " + RFC_WITH_SAPGUI + " " + rhomb2 +
      "\n\n"
      );
    }
  }
}
