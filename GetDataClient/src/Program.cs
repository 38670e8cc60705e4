/*
 * Listens on a UDP port for JSON datagrams whose params object carries CALL and GRID strings. Each
 * accepted pair goes into the SQLite table Radio_Data with a timestamp and an x,y pair looked up
 * from a fixed table of four-character grid codes. Main runs everything in order: it reads the
 * port argument, fills the lookup table, opens radio.db3, creates the table and writes one test
 * row, then loops on blocking receives. Packets pass through substring checks, a JSON parse and
 * length checks, with rejects tallied in four error counters; only grids found in the table are
 * written. Any exception outside the JSON parse ends the loop and the program.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Data.SQLite;

namespace GetDataClient {
    /// <summary>
    /// Holds the whole program: the port text in a static field and all the logic inside Main,
    /// which runs until an exception ends its receive loop.
    /// </summary>
    class Program {
        /// <summary>
        /// Raw first command-line argument, set once in Main and parsed there into the UDP port
        /// number. It stays empty only when Main returns early for want of an argument.
        /// </summary>
        public static string serverPort = "";
        /// <summary>
        /// Setup runs in a fixed order: argument check, table fill, database open and table
        /// creation, test insert, port parse, socket bind, then the receive loop. Radio_Data must
        /// exist before the loop starts, because every later store inserts into it without creating
        /// it.
        /// </summary>
        static void Main(string[] args) {
            // With no argument, a message is printed and the program ends before the database is
            // opened or any port is bound.
            if (args == null || args.Length < 1) {
                System.Console.WriteLine("unable to launch missing argument");
                return;
            }else {
                // Only the count of arguments is checked, and any argument after the first is
                // ignored. Example: launching with 5000 stores the text "5000", which the TryParse
                // further down turns into port 5000.
                serverPort = args[0];
                // Echoes the raw argument before any parsing, so a non-numeric value is still
                // shown here as if it were accepted.
                System.Console.WriteLine("setting port to : " + serverPort);
            }

            // Maps each four-character grid code to an "x,y" string of two integers. Lookups use
            // the default case-sensitive comparer, so a packet grid must match a key exactly:
            // "EN83" finds "805,275", while "en83" is not found. Add throws ArgumentException on a
            // duplicate key, so a new entry must use a code not yet present, or the program fails
            // here before the database is opened.
            var  devCoordinates = new Dictionary<string, string>();
            // The order of these Add calls has no effect on lookups; only the key text matters.
            // Across the table, x runs from 24 to 1095 and y from 60 to 705, and every value holds
            // exactly one comma.
            devCoordinates.Add("EN09", "540,145");
            devCoordinates.Add("EN08", "539,170");
            devCoordinates.Add("EN07", "537,192");
            devCoordinates.Add("EN06", "537,218");
            devCoordinates.Add("EN05", "534,235");
            devCoordinates.Add("EN04", "534,265");
            devCoordinates.Add("EN03", "534,293");
            devCoordinates.Add("EN02", "534,314");
            devCoordinates.Add("EN01", "531,333");
            devCoordinates.Add("EN00", "531,356");
            devCoordinates.Add("EN19", "570,150");
            devCoordinates.Add("EN18", "570,170");
            devCoordinates.Add("EN17", "570,190");
            devCoordinates.Add("EN16", "570,210");
            devCoordinates.Add("EN15", "565,240");
            devCoordinates.Add("EN14", "565,265");
            devCoordinates.Add("EN13", "565,290");
            devCoordinates.Add("EN12", "565,315");
            devCoordinates.Add("EN11", "565,335");
            devCoordinates.Add("EN10", "565,360");
            devCoordinates.Add("EN29", "600,145");
            devCoordinates.Add("EN28", "600,170");
            devCoordinates.Add("EN27", "600,190");
            devCoordinates.Add("EN26", "600,210");
            devCoordinates.Add("EN25", "600,240");
            devCoordinates.Add("EN24", "600,265");
            devCoordinates.Add("EN23", "600,290");
            devCoordinates.Add("EN22", "600,315");
            devCoordinates.Add("EN21", "600,335");
            devCoordinates.Add("EN20", "600,360");
            devCoordinates.Add("EN39", "630,145");
            devCoordinates.Add("EN38", "630,170");
            devCoordinates.Add("EN37", "630,190");
            devCoordinates.Add("EN36", "630,210");
            devCoordinates.Add("EN35", "630,240");
            devCoordinates.Add("EN34", "630,265");
            devCoordinates.Add("EN33", "630,290");
            devCoordinates.Add("EN32", "630,315");
            devCoordinates.Add("EN31", "630,335");
            devCoordinates.Add("EN30", "630,360");
            devCoordinates.Add("EN49", "660,145");
            devCoordinates.Add("EN48", "660,170");
            devCoordinates.Add("EN47", "660,190");
            devCoordinates.Add("EN46", "665,210");
            devCoordinates.Add("EN45", "660,240");
            devCoordinates.Add("EN44", "660,265");
            devCoordinates.Add("EN43", "665,290");
            devCoordinates.Add("EN42", "665,315");
            devCoordinates.Add("EN41", "670,335");
            devCoordinates.Add("EN40", "670,360");
            devCoordinates.Add("EN59", "690,145");
            devCoordinates.Add("EN58", "690,170");
            devCoordinates.Add("EN57", "690,190");
            devCoordinates.Add("EN56", "690,210");
            devCoordinates.Add("EN55", "690,240");
            devCoordinates.Add("EN54", "700,260");
            devCoordinates.Add("EN53", "700,290");
            devCoordinates.Add("EN52", "700,305");
            devCoordinates.Add("EN51", "705,330");
            devCoordinates.Add("EN50", "705,355");
            devCoordinates.Add("EN69", "725,140");
            devCoordinates.Add("EN68", "725,165");
            devCoordinates.Add("EN67", "730,185");
            devCoordinates.Add("EN66", "730,205");
            devCoordinates.Add("EN65", "730,235");
            devCoordinates.Add("EN64", "735,255");
            devCoordinates.Add("EN63", "740,285");
            devCoordinates.Add("EN62", "740,300");
            devCoordinates.Add("EN61", "745,325");
            devCoordinates.Add("EN60", "745,350");
            devCoordinates.Add("EN79", "755,140");
            devCoordinates.Add("EN78", "755,165");
            devCoordinates.Add("EN77", "755,185");
            devCoordinates.Add("EN76", "755,205");
            devCoordinates.Add("EN75", "765,250");
            devCoordinates.Add("EN74", "770,255");
            devCoordinates.Add("EN73", "775,285");
            devCoordinates.Add("EN72", "775,300");
            devCoordinates.Add("EN71", "780,325");
            devCoordinates.Add("EN70", "780,350");
            devCoordinates.Add("EN89", "785,135");
            devCoordinates.Add("EN88", "790,150");
            devCoordinates.Add("EN87", "790,175");
            devCoordinates.Add("EN86", "795,200");
            devCoordinates.Add("EN85", "795,225");
            devCoordinates.Add("EN84", "800,250");
            devCoordinates.Add("EN83", "805,275");
            devCoordinates.Add("EN82", "810,300");
            devCoordinates.Add("EN81", "810,320");
            devCoordinates.Add("EN80", "815,340");
            devCoordinates.Add("EN99", "820,130");
            devCoordinates.Add("EN98", "820,150");
            devCoordinates.Add("EN97", "825,175");
            devCoordinates.Add("EN96", "830,195");
            devCoordinates.Add("EN95", "830,220");
            devCoordinates.Add("EN94", "835,250");
            devCoordinates.Add("EN93", "840,275");
            devCoordinates.Add("EN92", "840,290");
            devCoordinates.Add("EN91", "845,315");
            devCoordinates.Add("EN90", "850,335");
            devCoordinates.Add("FN09", "850,125");
            devCoordinates.Add("FN08", "850,145");
            devCoordinates.Add("FN07", "855,165");
            devCoordinates.Add("FN06", "860,190");
            devCoordinates.Add("FN05", "860,215");
            devCoordinates.Add("FN04", "870,240");
            devCoordinates.Add("FN03", "875,265");
            devCoordinates.Add("FN02", "875,290");
            devCoordinates.Add("FN01", "880,310");
            devCoordinates.Add("FN00", "885,330");
            devCoordinates.Add("FN19", "875,115");
            devCoordinates.Add("FN18", "880,140");
            devCoordinates.Add("FN17", "885,165");
            devCoordinates.Add("FN16", "890,185");
            devCoordinates.Add("FN15", "895,205");
            devCoordinates.Add("FN14", "900,230");
            devCoordinates.Add("FN13", "905,260");
            devCoordinates.Add("FN12", "910,285");
            devCoordinates.Add("FN11", "915,300");
            devCoordinates.Add("FN10", "920,325");
            devCoordinates.Add("FN29", "905,115");
            devCoordinates.Add("FN28", "910,135");
            devCoordinates.Add("FN27", "920,160");
            devCoordinates.Add("FN26", "920,180");
            devCoordinates.Add("FN25", "925,200");
            devCoordinates.Add("FN24", "930,225");
            devCoordinates.Add("FN23", "940,250");
            devCoordinates.Add("FN22", "940,275");
            devCoordinates.Add("FN21", "950,295");
            devCoordinates.Add("FN20", "955,315");
            devCoordinates.Add("FN39", "940,105");
            devCoordinates.Add("FN38", "945,125");
            devCoordinates.Add("FN37", "950,150");
            devCoordinates.Add("FN36", "955,175");
            devCoordinates.Add("FN35", "960,195");
            devCoordinates.Add("FN34", "970,215");
            devCoordinates.Add("FN33", "970,240");
            devCoordinates.Add("FN32", "975,265");
            devCoordinates.Add("FN31", "985,285");
            devCoordinates.Add("FN30", "990,315");
            devCoordinates.Add("FN49", "970,100");
            devCoordinates.Add("FN48", "975,115");
            devCoordinates.Add("FN47", "980,140");
            devCoordinates.Add("FN46", "985,160");
            devCoordinates.Add("FN45", "990,190");
            devCoordinates.Add("FN44", "1000,210");
            devCoordinates.Add("FN43", "1005,235");
            devCoordinates.Add("FN42", "1010,260");
            devCoordinates.Add("FN41", "1015,280");
            devCoordinates.Add("FN40", "1020,300");
            devCoordinates.Add("FN59", "1000,90");
            devCoordinates.Add("FN58", "1005,110");
            devCoordinates.Add("FN57", "1010,135");
            devCoordinates.Add("FN56", "1020,155");
            devCoordinates.Add("FN55", "1025,175");
            devCoordinates.Add("FN54", "1030,200");
            devCoordinates.Add("FN53", "1040,225");
            devCoordinates.Add("FN52", "1045,245");
            devCoordinates.Add("FN51", "1050,265");
            devCoordinates.Add("FN50", "1055,295");
            devCoordinates.Add("FN69", "1025,80");
            devCoordinates.Add("FN68", "1035,100");
            devCoordinates.Add("FN67", "1040,125");
            devCoordinates.Add("FN66", "1050,145");
            devCoordinates.Add("FN65", "1055,165");
            devCoordinates.Add("FN64", "1065,190");
            devCoordinates.Add("FN63", "1070,215");
            devCoordinates.Add("FN62", "1075,235");
            devCoordinates.Add("FN61", "1080,260");
            devCoordinates.Add("FN60", "1085,280");
            devCoordinates.Add("FN79", "1055,70");
            devCoordinates.Add("FN78", "1060,90");
            devCoordinates.Add("FN77", "1070,115");
            devCoordinates.Add("FN76", "1075,135");
            devCoordinates.Add("FN75", "1085,160");
            devCoordinates.Add("FN74", "1095,180");
            devCoordinates.Add("FN89", "1085,60");
            devCoordinates.Add("FN88", "1095,80");
            devCoordinates.Add("EM09", "530,380");
            devCoordinates.Add("EM08", "528,406");
            devCoordinates.Add("EM07", "528,432");
            devCoordinates.Add("EM06", "526,458");
            devCoordinates.Add("EM05", "526,484");
            devCoordinates.Add("EM04", "524,510");
            devCoordinates.Add("EM03", "524,536");
            devCoordinates.Add("EM02", "522,562");
            devCoordinates.Add("EM01", "522,570");
            devCoordinates.Add("EM00", "520,590");
            devCoordinates.Add("EM19", "565,380");
            devCoordinates.Add("EM18", "565,406");
            devCoordinates.Add("EM17", "565,432");
            devCoordinates.Add("EM16", "565,458");
            devCoordinates.Add("EM15", "565,478");
            devCoordinates.Add("EM14", "565,500");
            devCoordinates.Add("EM13", "565,525");
            devCoordinates.Add("EM12", "565,550");
            devCoordinates.Add("EM11", "565,570");
            devCoordinates.Add("EM10", "565,590");
            devCoordinates.Add("EM29", "600,380");
            devCoordinates.Add("EM28", "600,406");
            devCoordinates.Add("EM27", "600,432");
            devCoordinates.Add("EM26", "600,458");
            devCoordinates.Add("EM25", "600,478");
            devCoordinates.Add("EM24", "600,500");
            devCoordinates.Add("EM23", "600,525");
            devCoordinates.Add("EM22", "600,550");
            devCoordinates.Add("EM21", "600,570");
            devCoordinates.Add("EM20", "600,590");
            devCoordinates.Add("EM39", "640,380");
            devCoordinates.Add("EM38", "640,406");
            devCoordinates.Add("EM37", "640,432");
            devCoordinates.Add("EM36", "640,458");
            devCoordinates.Add("EM35", "640,478");
            devCoordinates.Add("EM34", "640,500");
            devCoordinates.Add("EM33", "640,525");
            devCoordinates.Add("EM32", "640,550");
            devCoordinates.Add("EM31", "640,570");
            devCoordinates.Add("EM30", "640,590");
            devCoordinates.Add("EM49", "675,380");
            devCoordinates.Add("EM48", "675,406");
            devCoordinates.Add("EM47", "675,432");
            devCoordinates.Add("EM46", "675,458");
            devCoordinates.Add("EM45", "675,478");
            devCoordinates.Add("EM44", "680,500");
            devCoordinates.Add("EM43", "680,525");
            devCoordinates.Add("EM42", "680,550");
            devCoordinates.Add("EM41", "680,570");
            devCoordinates.Add("EM40", "680,590");
            devCoordinates.Add("EM59", "710,380");
            devCoordinates.Add("EM58", "710,406");
            devCoordinates.Add("EM57", "710,432");
            devCoordinates.Add("EM56", "710,458");
            devCoordinates.Add("EM55", "715,478");
            devCoordinates.Add("EM54", "715,500");
            devCoordinates.Add("EM53", "720,525");
            devCoordinates.Add("EM52", "720,550");
            devCoordinates.Add("EM51", "725,570");
            devCoordinates.Add("EM50", "725,590");
            devCoordinates.Add("EM69", "750,375");
            devCoordinates.Add("EM68", "750,400");
            devCoordinates.Add("EM67", "750,425");
            devCoordinates.Add("EM66", "750,445");
            devCoordinates.Add("EM65", "755,465");
            devCoordinates.Add("EM64", "755,485");
            devCoordinates.Add("EM63", "755,505");
            devCoordinates.Add("EM62", "755,545");
            devCoordinates.Add("EM61", "760,565");
            devCoordinates.Add("EM60", "760,585");
            devCoordinates.Add("EM79", "775,370");
            devCoordinates.Add("EM78", "780,395");
            devCoordinates.Add("EM77", "780,420");
            devCoordinates.Add("EM76", "785,445");
            devCoordinates.Add("EM75", "785,467");
            devCoordinates.Add("EM74", "790,490");
            devCoordinates.Add("EM73", "790,485");
            devCoordinates.Add("EM72", "790,525");
            devCoordinates.Add("EM71", "790,565");
            devCoordinates.Add("EM70", "800,580");
            devCoordinates.Add("EM89", "815,365");
            devCoordinates.Add("EM88", "815,390");
            devCoordinates.Add("EM87", "820,415");
            devCoordinates.Add("EM86", "825,440");
            devCoordinates.Add("EM85", "825,460");
            devCoordinates.Add("EM84", "830,485");
            devCoordinates.Add("EM83", "835,510");
            devCoordinates.Add("EM82", "835,530");
            devCoordinates.Add("EM81", "840,555");
            devCoordinates.Add("EM80", "840,575");
            devCoordinates.Add("EM99", "850,360");
            devCoordinates.Add("EM98", "850,380");
            devCoordinates.Add("EM97", "855,400");
            devCoordinates.Add("EM96", "855,425");
            devCoordinates.Add("EM95", "860,450");
            devCoordinates.Add("EM94", "860,470");
            devCoordinates.Add("EM93", "865,500");
            devCoordinates.Add("EM92", "875,525");
            devCoordinates.Add("EM91", "880,550");
            devCoordinates.Add("EM90", "885,575");
            devCoordinates.Add("FM09", "890,360");
            devCoordinates.Add("FM08", "890,380");
            devCoordinates.Add("FM07", "895,404");
            devCoordinates.Add("FM06", "895,430");
            devCoordinates.Add("FM05", "900,450");
            devCoordinates.Add("FM04", "905,475");
            devCoordinates.Add("FM03", "910,500");
            devCoordinates.Add("FM02", "915,520");
            devCoordinates.Add("FM01", "915,545");
            devCoordinates.Add("FM00", "925,565");
            devCoordinates.Add("FM19", "920,350");
            devCoordinates.Add("FM18", "920,370");
            devCoordinates.Add("FM17", "929,400");
            devCoordinates.Add("FM16", "930,420");
            devCoordinates.Add("FM15", "935,440");
            devCoordinates.Add("FM14", "945,465");
            devCoordinates.Add("FM13", "945,490");
            devCoordinates.Add("FM12", "950,515");
            devCoordinates.Add("FM11", "960,540");
            devCoordinates.Add("FM10", "965,560");
            devCoordinates.Add("FM29", "955,345");
            devCoordinates.Add("FM28", "957,368");
            devCoordinates.Add("FM27", "965,390");
            devCoordinates.Add("FM26", "970,415");
            devCoordinates.Add("FM25", "975,435");
            devCoordinates.Add("FM24", "982,465");
            devCoordinates.Add("FM23", "980,480");
            devCoordinates.Add("FM22", "990,505");
            devCoordinates.Add("FM21", "995,530");
            devCoordinates.Add("FM20", "1000,550");
            devCoordinates.Add("FM39", "990,335");
            devCoordinates.Add("FM38", "995,355");
            devCoordinates.Add("FM37", "1000,380");
            devCoordinates.Add("FM36", "1005,405");
            devCoordinates.Add("FM35", "1010,425");
            devCoordinates.Add("FM34", "1015,450");
            devCoordinates.Add("FM33", "1020,470");
            devCoordinates.Add("FM32", "1025,495");
            devCoordinates.Add("FM31", "1030,520");
            devCoordinates.Add("FM30", "1035,535");
            devCoordinates.Add("EL09", "520,620");
            devCoordinates.Add("EL08", "520,640");
            devCoordinates.Add("EL07", "520,660");
            devCoordinates.Add("EL06", "520,685");
            devCoordinates.Add("EL19", "565,620");
            devCoordinates.Add("EL18", "565,640");
            devCoordinates.Add("EL17", "565,665");
            devCoordinates.Add("EL16", "565,685");
            devCoordinates.Add("EL29", "605,620");
            devCoordinates.Add("EL28", "605,640");
            devCoordinates.Add("EL27", "605,665");
            devCoordinates.Add("EL26", "605,685");
            devCoordinates.Add("EL39", "645,620");
            devCoordinates.Add("EL38", "645,640");
            devCoordinates.Add("EL37", "645,665");
            devCoordinates.Add("EL36", "645,685");
            devCoordinates.Add("EL49", "685,620");
            devCoordinates.Add("EL48", "685,640");
            devCoordinates.Add("EL47", "685,660");
            devCoordinates.Add("EL46", "690,685");
            devCoordinates.Add("EL45", "690,705");
            devCoordinates.Add("EL59", "730,615");
            devCoordinates.Add("EL58", "730,635");
            devCoordinates.Add("EL57", "730,655");
            devCoordinates.Add("EL56", "730,680");
            devCoordinates.Add("EL55", "730,705");
            devCoordinates.Add("EL69", "770,610");
            devCoordinates.Add("EL68", "771,625");
            devCoordinates.Add("EL67", "772,650");
            devCoordinates.Add("EL66", "774,675");
            devCoordinates.Add("EL65", "775,700");
            devCoordinates.Add("EL79", "805,605");
            devCoordinates.Add("EL78", "810,635");
            devCoordinates.Add("EL77", "810,655");
            devCoordinates.Add("EL76", "810,675");
            devCoordinates.Add("EL75", "815,700");
            devCoordinates.Add("EL89", "845,600");
            devCoordinates.Add("EL88", "845,625");
            devCoordinates.Add("EL87", "850,650");
            devCoordinates.Add("EL86", "855,670");
            devCoordinates.Add("EL85", "855,690");
            devCoordinates.Add("EL99", "885,600");
            devCoordinates.Add("EL98", "890,620");
            devCoordinates.Add("EL97", "890,640");
            devCoordinates.Add("EL96", "895,665");
            devCoordinates.Add("EL95", "900,685");
            devCoordinates.Add("DL29", "200,580");
            devCoordinates.Add("DL39", "235,585");
            devCoordinates.Add("DL38", "235,610");
            devCoordinates.Add("DL49", "275,595");
            devCoordinates.Add("DL48", "270,620");
            devCoordinates.Add("DL47", "270,640");
            devCoordinates.Add("DL59", "320,600");
            devCoordinates.Add("DL58", "315,635");
            devCoordinates.Add("DL57", "315,655");
            devCoordinates.Add("DL56", "310,670");
            devCoordinates.Add("DL69", "360,605");
            devCoordinates.Add("DL68", "355,620");
            devCoordinates.Add("DL67", "355,650");
            devCoordinates.Add("DL66", "350,675");
            devCoordinates.Add("DL79", "400,610");
            devCoordinates.Add("DL78", "400,630");
            devCoordinates.Add("DL77", "395,645");
            devCoordinates.Add("DL76", "395,665");
            devCoordinates.Add("DL75", "390,680");
            devCoordinates.Add("DL89", "440,610");
            devCoordinates.Add("DL88", "440,640");
            devCoordinates.Add("DL87", "435,660");
            devCoordinates.Add("DL86", "430,680");
            devCoordinates.Add("DL99", "480,620");
            devCoordinates.Add("DL98", "480,645");
            devCoordinates.Add("DL97", "475,665");
            devCoordinates.Add("DL96", "475,685");
            devCoordinates.Add("DM09", "175,335");
            devCoordinates.Add("DM08", "170,355");
            devCoordinates.Add("DM07", "165,375");
            devCoordinates.Add("DM06", "160,400");
            devCoordinates.Add("DM05", "150,425");
            devCoordinates.Add("DM04", "140,450");
            devCoordinates.Add("DM03", "130,475");
            devCoordinates.Add("DM02", "130,500");
            devCoordinates.Add("DM01", "120,520");
            devCoordinates.Add("DM00", "120,540");
            devCoordinates.Add("DM19", "210,340");
            devCoordinates.Add("DM18", "205,365");
            devCoordinates.Add("DM17", "200,390");
            devCoordinates.Add("DM16", "195,415");
            devCoordinates.Add("DM15", "190,435");
            devCoordinates.Add("DM14", "185,460");
            devCoordinates.Add("DM13", "180,485");
            devCoordinates.Add("DM12", "170,505");
            devCoordinates.Add("DM11", "165,530");
            devCoordinates.Add("DM10", "160,550");
            devCoordinates.Add("DM29", "245,350");
            devCoordinates.Add("DM28", "245,375");
            devCoordinates.Add("DM27", "240,400");
            devCoordinates.Add("DM26", "235,420");
            devCoordinates.Add("DM25", "230,440");
            devCoordinates.Add("DM24", "225,470");
            devCoordinates.Add("DM23", "220,500");
            devCoordinates.Add("DM22", "215,520");
            devCoordinates.Add("DM21", "210,540");
            devCoordinates.Add("DM20", "200,560");
            devCoordinates.Add("DM39", "280,355");
            devCoordinates.Add("DM38", "275,375");
            devCoordinates.Add("DM37", "270,400");
            devCoordinates.Add("DM36", "265,425");
            devCoordinates.Add("DM35", "260,450");
            devCoordinates.Add("DM34", "255,470");
            devCoordinates.Add("DM33", "250,490");
            devCoordinates.Add("DM32", "255,510");
            devCoordinates.Add("DM31", "250,545");
            devCoordinates.Add("DM30", "240,565");
            devCoordinates.Add("DM49", "315,365");
            devCoordinates.Add("DM48", "310,390");
            devCoordinates.Add("DM47", "305,415");
            devCoordinates.Add("DM46", "300,430");
            devCoordinates.Add("DM45", "300,455");
            devCoordinates.Add("DM44", "295,480");
            devCoordinates.Add("DM43", "290,505");
            devCoordinates.Add("DM42", "285,525");
            devCoordinates.Add("DM41", "285,550");
            devCoordinates.Add("DM40", "280,575");
            devCoordinates.Add("DM59", "350,365");
            devCoordinates.Add("DM58", "345,390");
            devCoordinates.Add("DM57", "340,415");
            devCoordinates.Add("DM56", "340,435");
            devCoordinates.Add("DM55", "335,460");
            devCoordinates.Add("DM54", "335,520");
            devCoordinates.Add("DM53", "330,540");
            devCoordinates.Add("DM52", "325,560");
            devCoordinates.Add("DM51", "325,570");
            devCoordinates.Add("DM50", "320,580");
            devCoordinates.Add("DM69", "385,370");
            devCoordinates.Add("DM68", "380,400");
            devCoordinates.Add("DM67", "380,425");
            devCoordinates.Add("DM66", "375,445");
            devCoordinates.Add("DM65", "375,465");
            devCoordinates.Add("DM64", "370,490");
            devCoordinates.Add("DM63", "365,510");
            devCoordinates.Add("DM62", "365,530");
            devCoordinates.Add("DM61", "365,555");
            devCoordinates.Add("DM60", "360,585");
            devCoordinates.Add("DM79", "420,375");
            devCoordinates.Add("DM78", "417,400");
            devCoordinates.Add("DM77", "415,420");
            devCoordinates.Add("DM76", "415,445");
            devCoordinates.Add("DM75", "413,470");
            devCoordinates.Add("DM74", "410,495");
            devCoordinates.Add("DM73", "410,520");
            devCoordinates.Add("DM72", "405,540");
            devCoordinates.Add("DM71", "400,560");
            devCoordinates.Add("DM70", "400,585");
            devCoordinates.Add("DM89", "455,375");
            devCoordinates.Add("DM88", "455,400");
            devCoordinates.Add("DM87", "450,425");
            devCoordinates.Add("DM86", "450,450");
            devCoordinates.Add("DM85", "450,475");
            devCoordinates.Add("DM84", "448,500");
            devCoordinates.Add("DM83", "447,520");
            devCoordinates.Add("DM82", "445,540");
            devCoordinates.Add("DM81", "443,565");
            devCoordinates.Add("DM80", "440,590");
            devCoordinates.Add("DM99", "495,380");
            devCoordinates.Add("DM98", "490,405");
            devCoordinates.Add("DM97", "490,425");
            devCoordinates.Add("DM96", "490,450");
            devCoordinates.Add("DM95", "485,475");
            devCoordinates.Add("DM94", "485,500");
            devCoordinates.Add("DM93", "485,525");
            devCoordinates.Add("DM92", "483,545");
            devCoordinates.Add("DM91", "483,570");
            devCoordinates.Add("DM90", "482,590");
            devCoordinates.Add("DN09", "230,105");
            devCoordinates.Add("DN08", "225,130");
            devCoordinates.Add("DN07", "220,150");
            devCoordinates.Add("DN06", "215,170");
            devCoordinates.Add("DN05", "205,195");
            devCoordinates.Add("DN04", "200,220");
            devCoordinates.Add("DN03", "195,240");
            devCoordinates.Add("DN02", "190,265");
            devCoordinates.Add("DN01", "185,285");
            devCoordinates.Add("DN00", "180,310");
            devCoordinates.Add("DN19", "255,115");
            devCoordinates.Add("DN18", "255,135");
            devCoordinates.Add("DN17", "250,160");
            devCoordinates.Add("DN16", "245,180");
            devCoordinates.Add("DN15", "240,205");
            devCoordinates.Add("DN14", "235,225");
            devCoordinates.Add("DN13", "230,250");
            devCoordinates.Add("DN12", "235,275");
            devCoordinates.Add("DN11", "220,295");
            devCoordinates.Add("DN10", "215,320");
            devCoordinates.Add("DN29", "290,120");
            devCoordinates.Add("DN28", "285,140");
            devCoordinates.Add("DN27", "280,165");
            devCoordinates.Add("DN26", "275,185");
            devCoordinates.Add("DN25", "270,210");
            devCoordinates.Add("DN24", "265,235");
            devCoordinates.Add("DN23", "260,255");
            devCoordinates.Add("DN22", "255,280");
            devCoordinates.Add("DN21", "250,300");
            devCoordinates.Add("DN20", "250,325");
            devCoordinates.Add("DN39", "320,125");
            devCoordinates.Add("DN38", "315,150");
            devCoordinates.Add("DN37", "310,175");
            devCoordinates.Add("DN36", "305,190");
            devCoordinates.Add("DN35", "300,215");
            devCoordinates.Add("DN34", "300,240");
            devCoordinates.Add("DN33", "297,265");
            devCoordinates.Add("DN32", "290,290");
            devCoordinates.Add("DN31", "288,310");
            devCoordinates.Add("DN30", "283,330");
            devCoordinates.Add("DN49", "350,130");
            devCoordinates.Add("DN48", "348,155");
            devCoordinates.Add("DN47", "343,175");
            devCoordinates.Add("DN46", "340,200");
            devCoordinates.Add("DN45", "335,220");
            devCoordinates.Add("DN44", "330,245");
            devCoordinates.Add("DN43", "330,270");
            devCoordinates.Add("DN42", "325,290");
            devCoordinates.Add("DN41", "320,310");
            devCoordinates.Add("DN40", "320,340");
            devCoordinates.Add("DN59", "380,140");
            devCoordinates.Add("DN58", "380,160");
            devCoordinates.Add("DN57", "375,180");
            devCoordinates.Add("DN56", "373,200");
            devCoordinates.Add("DN55", "370,230");
            devCoordinates.Add("DN54", "365,250");
            devCoordinates.Add("DN53", "365,275");
            devCoordinates.Add("DN52", "360,300");
            devCoordinates.Add("DN51", "355,320");
            devCoordinates.Add("DN50", "350,340");
            devCoordinates.Add("DN69", "410,140");
            devCoordinates.Add("DN68", "408,160");
            devCoordinates.Add("DN67", "407,185");
            devCoordinates.Add("DN66", "403,205");
            devCoordinates.Add("DN65", "400,230");
            devCoordinates.Add("DN64", "400,255");
            devCoordinates.Add("DN63", "395,280");
            devCoordinates.Add("DN62", "390,300");
            devCoordinates.Add("DN61", "390,320");
            devCoordinates.Add("DN60", "388,350");
            devCoordinates.Add("DN79", "440,140");
            devCoordinates.Add("DN78", "440,165");
            devCoordinates.Add("DN77", "440,185");
            devCoordinates.Add("DN76", "435,210");
            devCoordinates.Add("DN75", "435,235");
            devCoordinates.Add("DN74", "430,260");
            devCoordinates.Add("DN73", "430,280");
            devCoordinates.Add("DN72", "430,305");
            devCoordinates.Add("DN71", "425,325");
            devCoordinates.Add("DN70", "420,350");
            devCoordinates.Add("DN89", "470,145");
            devCoordinates.Add("DN88", "475,165");
            devCoordinates.Add("DN87", "472,190");
            devCoordinates.Add("DN86", "470,210");
            devCoordinates.Add("DN85", "467,235");
            devCoordinates.Add("DN84", "465,260");
            devCoordinates.Add("DN83", "465,285");
            devCoordinates.Add("DN82", "463,308");
            devCoordinates.Add("DN81", "462,330");
            devCoordinates.Add("DN80", "460,355");
            devCoordinates.Add("DN99", "505,145");
            devCoordinates.Add("DN98", "503,170");
            devCoordinates.Add("DN97", "502,190");
            devCoordinates.Add("DN96", "502,215");
            devCoordinates.Add("DN95", "500,240");
            devCoordinates.Add("DN94", "500,265");
            devCoordinates.Add("DN93", "497,287");
            devCoordinates.Add("DN92", "495,310");
            devCoordinates.Add("DN91", "495,332");
            devCoordinates.Add("DN90", "495,357");
            devCoordinates.Add("CN59", "80,60");
            devCoordinates.Add("CN58", "73,83");
            devCoordinates.Add("CN57", "65,107");
            devCoordinates.Add("CN56", "58,127");
            devCoordinates.Add("CN55", "50,150");
            devCoordinates.Add("CN54", "45,170");
            devCoordinates.Add("CN69", "110,70");
            devCoordinates.Add("CN68", "105,95");
            devCoordinates.Add("CN67", "95,115");
            devCoordinates.Add("CN66", "87,135");
            devCoordinates.Add("CN65", "79,162");
            devCoordinates.Add("CN64", "72,181");
            devCoordinates.Add("CN63", "64,203");
            devCoordinates.Add("CN62", "57,227");
            devCoordinates.Add("CN61", "48,248");
            devCoordinates.Add("CN60", "42,272");
            devCoordinates.Add("CN79", "135,80");
            devCoordinates.Add("CN78", "130,100");
            devCoordinates.Add("CN77", "125,125");
            devCoordinates.Add("CN76", "117,150");
            devCoordinates.Add("CN75", "110,175");
            devCoordinates.Add("CN74", "104,193");
            devCoordinates.Add("CN73", "95,213");
            devCoordinates.Add("CN72", "90,235");
            devCoordinates.Add("CN71", "80,260");
            devCoordinates.Add("CN70", "75,280");
            devCoordinates.Add("CN89", "170,90");
            devCoordinates.Add("CN88", "165,110");
            devCoordinates.Add("CN87", "153,135");
            devCoordinates.Add("CN86", "150,160");
            devCoordinates.Add("CN85", "140,180");
            devCoordinates.Add("CN84", "135,200");
            devCoordinates.Add("CN83", "127,226");
            devCoordinates.Add("CN82", "120,245");
            devCoordinates.Add("CN81", "115,270");
            devCoordinates.Add("CN80", "110,290");
            devCoordinates.Add("CN99", "200,100");
            devCoordinates.Add("CN98", "193,120");
            devCoordinates.Add("CN97", "187,143");
            devCoordinates.Add("CN96", "180,165");
            devCoordinates.Add("CN95", "175,190");
            devCoordinates.Add("CN94", "167,212");
            devCoordinates.Add("CN93", "160,235");
            devCoordinates.Add("CN92", "157,255");
            devCoordinates.Add("CN91", "150,280");
            devCoordinates.Add("CN90", "145,300");
            devCoordinates.Add("CM69", "35,293");
            devCoordinates.Add("CM68", "24,315");
            devCoordinates.Add("CM79", "68,305");
            devCoordinates.Add("CM78", "60,325");
            devCoordinates.Add("CM77", "50,350");
            devCoordinates.Add("CM76", "45,375");
            devCoordinates.Add("CM89", "100,315");
            devCoordinates.Add("CM88", "93,338");
            devCoordinates.Add("CM87", "86,360");
            devCoordinates.Add("CM86", "80,385");
            devCoordinates.Add("CM85", "75,405");
            devCoordinates.Add("CM84", "67,430");
            devCoordinates.Add("CM83", "60,450");
            devCoordinates.Add("CM82", "53,473");
            devCoordinates.Add("CM99", "135,325");
            devCoordinates.Add("CM98", "130,350");
            devCoordinates.Add("CM97", "123,372");
            devCoordinates.Add("CM96", "117,398");
            devCoordinates.Add("CM95", "105,415");
            devCoordinates.Add("CM94", "105,440");
            devCoordinates.Add("CM93", "100,465");
            devCoordinates.Add("CM92", "93,486");
            devCoordinates.Add("CM91", "87,508");
            devCoordinates.Add("CM90", "80,530");

            //open dbconnection and create table
            var dbCon = new SQLiteConnection("data source=radio.db3");
            if (dbCon.ConnectionString == null)
                SQLiteConnection.CreateFile("radio.db3");
            // The same connection and the single command object below serve every statement for
            // the life of the program, and nothing closes them before Main returns.
            dbCon.Open();
            // One command object is reused for all statements. Each use sets CommandText again,
            // and the per-packet inserts clear its parameter list before adding new values, so
            // nothing from one packet is carried into the next.
            SQLiteCommand cmd = new SQLiteCommand(dbCon);

            //test insert
            string inCall, inGrid;
            // Values for one fixed startup row. Its grid and coordinates match the table entry for
            // EN83, "805,275".
            int inId = 1;
            inCall = "N0CALL";
            inGrid = "EN83";
            string inX, inY;
            inX = "805";
            inY = "275";

            //adding time to database and console line
            string dbDateNow = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            // Creates Radio_Data only when it is absent, so rows from earlier runs are kept. The
            // UNIQUE constraint on Call is what lets INSERT OR REPLACE overwrite a call's earlier
            // row instead of adding a second one. id is an INTEGER PRIMARY KEY, so SQLite assigns
            // it whenever an insert omits it.
            cmd.CommandText = "CREATE TABLE IF NOT EXISTS  Radio_Data" +
                "(id INTEGER PRIMARY KEY, Call TEXT NOT NULL UNIQUE, Grid TEXT, UTC TEXT, X INT, Y INT)";
            // Must run before both inserts. On an existing database it does nothing and leaves the
            // columns of the existing table as they are.
            cmd.ExecuteNonQuery();

            // Writes the startup row with an explicit id of 1 by joining the values into the SQL
            // text. OR REPLACE first removes any row that clashes on id 1 or on Call N0CALL, so
            // each start leaves one such row carrying this run's time. X and Y are quoted text
            // here, and the INT column affinity stores "805" and "275" as integers.
            cmd.CommandText = "INSERT OR REPLACE INTO Radio_Data(id, Call, Grid, UTC, X, Y) VALUES('" +
                inId.ToString() + "','" + inCall + "','" + inGrid + "','" + dbDateNow + "','" + inX + "','" + inY + "')";
            // Runs once per start with no handler around it, so a failure here, such as a locked
            // file, throws out of Main before the socket is opened.
            cmd.ExecuteNonQuery();
            
            // TryParse sets port to 0 when it fails, and execution continues with that value. The
            // two branches differ only in the console message they print.
            int port;
            // Example: "5000" parses to 5000, while "50a0", an empty string or a number beyond the
            // Int32 range all fail and leave port at 0.
            if (Int32.TryParse(serverPort, out port))
            {
                System.Console.WriteLine("successful port conversion");
            }
            else
            {
                System.Console.WriteLine("Int32.TryParse could not parse '" + serverPort + "' to an int.");
            }

            // ep starts as any address on the chosen port. Receive overwrites it by reference with
            // each sender's address and port, and nothing else in the loop reads it.
            IPEndPoint ep = new IPEndPoint(IPAddress.Any, port);

            //Set the Port Number for listener
            UdpClient client = new UdpClient(port);
            // These four counters live for the whole loop and are never reset. They are shown only
            // in the not-found message of the four-character branch, so every other path updates
            // them silently.
            int gridErrorCount = 0;
            int callErrorCount = 0;
            int callLengthErrorCount = 0;
            int gridLengthErrorCount = 0;

            // The outer try wraps the whole loop. Any exception not caught by the JSON parse
            // handler leaves the loop for good, including a socket error, a database error or a
            // FormatException from the coordinate check.
            try
            {
                // There is no exit other than an exception, so every store or skip ends in the
                // next blocking receive.
                while (true)
                {
                    // Blocks until a datagram arrives and returns its bytes. Each datagram is
                    // treated as one complete message; nothing is joined across receives.
                    byte[] content = client.Receive(ref ep);
                    //receive all bytes and convert to ASCII
                    var packetData = Encoding.ASCII.GetString(content);
                    //chek if json data
                    if (packetData.Contains("CALL"))
                    {
                        // Both tests are case-sensitive substring checks on the decoded text,
                        // where any non-ASCII byte has already become '?'. A packet lacking either
                        // word anywhere in its text is dropped with no message and no counter
                        // change. Passing both tests does not prove that params holds those
                        // properties.
                        if (packetData.Contains("GRID"))
                        {
                            // Malformed JSON, or a missing "params" object, throws here. Its
                            // message is printed and the loop goes on with the next packet.
                            string Call, Grid;
                            try
                            {
                                // Expected shape, for example
                                // {"params":{"CALL":"N0CALL","GRID":"EN83"}}; other fields are
                                // ignored. The parse has no target type, so "params", CALL and
                                // GRID are resolved at run time through dynamic binding.
                                dynamic jsonObj = JsonConvert.DeserializeObject(packetData);
                                // Property names must match exactly. A lowercase "call" inside
                                // params reads as null and is counted below, even when the
                                // prefilter passed because of "CALL" elsewhere in the text.
                                Call = jsonObj["params"].CALL;
                                Grid = jsonObj["params"].GRID;
                            }
                            catch (Exception e)
                            {
                                // Only the exception message is printed; a packet that fails to
                                // parse changes none of the error counters.
                                Console.WriteLine(e.Message);
                                continue;
                            }


                            // A missing CALL or GRID property reads as null. Such packets are
                            // counted under callErrorCount, and a missing GRID also under
                            // gridErrorCount, and skipped.
                            if ((Call == null) || (Grid == null))
                            {
                                // callErrorCount counts packets missing either field, and
                                // gridErrorCount counts the subset missing GRID. Example: a packet
                                // with CALL but no GRID raises both by one, while one with GRID
                                // but no CALL raises only callErrorCount.
                                callErrorCount = callErrorCount + 1;
                                if (Grid == null)
                                {
                                    gridErrorCount = gridErrorCount + 1;
                                }
                            }
                            else
                            {

                                //adding time to database and console line
                                string dbDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                                //test coords parsing
                                
                                int CallLength = Call.Length;
                                // Both lengths are taken from the text as received. Call is never
                                // trimmed or changed, so its length and its stored value are
                                // exactly what the packet sent.
                                int GridLength = Grid.Length;                                
                                
                                //if grid contains space
                                if (Grid.Contains(" "))
                                {
                                    //remove space in
                                    Grid = Grid.Replace(" ", String.Empty);
                                    //new  length
                                    GridLength = GridLength - 1;
                                    //check length
                                    if (GridLength != 4)
                                    {
                                        // GridLength here is the received length minus one.
                                        // Example: "EN 83" (length 5) becomes "EN83" with
                                        // GridLength 4 and is not counted, while "EN8 3X" becomes
                                        // "EN83X" with GridLength 5 and is counted. Counting does
                                        // not stop processing: the call checks and the lookup
                                        // below still run, and a grid that is not a key is
                                        // reported as not found.
                                        gridLengthErrorCount = gridLengthErrorCount + 1;
                                    }

                                    // A call shorter than 4 characters is counted here and not
                                    // stored.
                                    if (CallLength < 4)
                                    {
                                        // Example: a 3-character call with grid "EN 83" is counted
                                        // here and skipped, even though its cleaned grid would be
                                        // found in the table.
                                        callLengthErrorCount = callLengthErrorCount + 1;
                                    }

                                    // Calls longer than 6 characters are counted and not stored.
                                    // The call-length rules apply only to grids that contained a
                                    // space.
                                    else if (CallLength > 6)
                                    {
                                        // Example: a 7-character call with grid "EN 83" is counted
                                        // here, yet the same call with grid "EN83" would be
                                        // stored, because the no-space path checks no call length.
                                        callLengthErrorCount = callLengthErrorCount + 1;
                                    }
                                    
                                    //populate database with corrected call sign and grid
                                    else
                                    {
                                        // Only space-containing grids with a call of 4 to 6
                                        // characters reach this point.
                                        var value = "";
                                        // On a miss, TryGetValue leaves value null and the else
                                        // branch prints the cleaned grid. Example: call "N0CALL"
                                        // (6 characters) with grid "EN 83" arrives here as "EN83"
                                        // and finds "805,275".
                                        if (devCoordinates.TryGetValue(Grid, out value))
                                        {
                                            //trucating below split string
                                            string[] split = value.Split(',');
                                            if (split.Length > 8)
                                            {
                                                throw new InvalidOperationException("Oh Noes!!!");
                                            }
                                            // Each value has one comma, so the split yields two
                                            // parts: "805,275" gives ["805", "275"], with x at
                                            // index 0 and y at index 1.
                                            string outX = split[0];
                                            string outY = split[1];
                                            // The converted numbers are discarded, and the strings
                                            // are what get stored. These calls throw
                                            // FormatException on a non-numeric part, which the
                                            // outer catch turns into the end of the listener.
                                            Convert.ToInt32(outX);
                                            Convert.ToInt32(outY);
                                            // No id is given, so SQLite picks one. When the call
                                            // already has a row, OR REPLACE deletes it first
                                            // because Call is UNIQUE. The new row then gets a new
                                            // id, and the table keeps one row per call holding its
                                            // latest grid, time and coordinates.
                                            cmd.CommandText = "INSERT OR REPLACE INTO Radio_Data(Call, Grid, UTC, X, Y) VALUES(@call, @grid, @utc, @x, @y)";
                                            // The command object is shared, so clearing is needed:
                                            // without it, each packet would append another set of
                                            // the same parameter names to the list.
                                            cmd.Parameters.Clear();
                                            cmd.Parameters.AddWithValue("@call", Call);
                                            cmd.Parameters.AddWithValue("@grid", Grid);
                                            cmd.Parameters.AddWithValue("@utc", dbDate);
                                            // x and y are bound as strings; the INT column
                                            // affinity stores numeric text such as "805" as the
                                            // integer 805.
                                            cmd.Parameters.AddWithValue("@x", outX);
                                            cmd.Parameters.AddWithValue("@y", outY);
                                            cmd.ExecuteNonQuery();
                                            // For the example above, the line reads
                                            // N0CALL:EN83:<time> coords : 805,275, where the time
                                            // is the same local-time yyyy-MM-dd HH:mm:ss text
                                            // stored in the UTC column.
                                            System.Console.WriteLine(Call + ":" + Grid + ":" + dbDate + " coords : " + value);
                                        }
                                        else
                                        {
                                            // A miss in the space branch prints the grid after
                                            // space removal and changes no counter.
                                            System.Console.WriteLine("Key = " + Grid + " is not found.");
                                        }
                                    }
                                }
                                //else GRID has the wrong length
                                else if (GridLength != 4)
                                {
                                    // Reached only for grids with no space whose length is not 4,
                                    // such as "EN8" or "EN83AB"; the packet is counted and dropped
                                    // with no lookup. The two call-length checks are separate ifs,
                                    // but no length is both under 4 and over 6, so at most one of
                                    // them adds.
                                    gridLengthErrorCount = gridLengthErrorCount + 1;
                                    if (CallLength < 4)
                                    {
                                        callLengthErrorCount = callLengthErrorCount + 1;
                                    }
                                    if (CallLength > 6)
                                    {
                                        callLengthErrorCount = callLengthErrorCount + 1;
                                    }

                                }
                                //if it has correct GRID and it has been corrected call
                                else
                                {
                                    // Reached for a four-character grid with no space. Call length
                                    // is not checked on this path, so a 2-character or
                                    // 10-character call is stored as long as the grid is a table
                                    // key.
                                    var value = "";
                                    if (devCoordinates.TryGetValue(Grid, out value))
                                    {
                                        //trucating below split string
                                        string[] split = value.Split(',');
                                        if (split.Length > 8)
                                        {
                                            throw new InvalidOperationException("Failed to split or item was not integer");
                                        }
                                        // Same split as in the space branch: x comes from index 0
                                        // and y from index 1 of the two-part value.
                                        string outX = split[0];
                                        string outY = split[1];

                                        // Throws a FormatException on a non-numeric table entry,
                                        // which ends the listener.
                                        Convert.ToInt32(outX);
                                        Convert.ToInt32(outY);

                                        // Same insert as in the space branch, run through the same
                                        // shared command. The two blocks must be kept in step
                                        // whenever the table's columns or the bound values change.
                                        cmd.CommandText = "INSERT OR REPLACE INTO Radio_Data(Call, Grid, UTC, X, Y) VALUES(@call, @grid, @utc, @x, @y)";
                                        cmd.Parameters.Clear();
                                        cmd.Parameters.AddWithValue("@call", Call);
                                        cmd.Parameters.AddWithValue("@grid", Grid);
                                        cmd.Parameters.AddWithValue("@utc", dbDate);
                                        cmd.Parameters.AddWithValue("@x", outX);
                                        cmd.Parameters.AddWithValue("@y", outY);
                                        // A failing insert is not caught inside the loop; it
                                        // passes to the outer catch and ends the listener.
                                        cmd.ExecuteNonQuery();

                                        // Printed only after the insert returns, so each such line
                                        // marks a row written or replaced for that call.
                                        System.Console.WriteLine(Call + ":" + Grid + ":" + dbDate + " coords : " + value);
                                    }
                                    else
                                    {
                                        // The only place the error counters are shown, and they
                                        // are totals since startup rather than values for this
                                        // packet. callErrorCount is not printed. Example: after
                                        // one packet with no GRID and one with grid "EN8" and a
                                        // 5-character call, an unknown four-character grid prints
                                        // no grid : 1, call length : 0, grid length : 1.
                                        System.Console.WriteLine(Grid + " is not found. here is error counts no grid : " + gridErrorCount.ToString() + " call length : " + callLengthErrorCount.ToString()  +" grid length : " + gridLengthErrorCount.ToString());
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Prints only the message, then waits for a line of console input so the message
                // stays visible. After that Main returns, and the socket and database connection
                // are never explicitly closed.
                Console.WriteLine(e.Message);
                Console.ReadLine();
            }

        }
        //End of main();
    }
}
