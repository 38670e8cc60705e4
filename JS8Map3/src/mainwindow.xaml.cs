/*
 * Plots radio stations as pins on a map canvas from rows of a SQLite table, and runs an external
 * helper process for as long as the window is open. The constructor loads the saved callsign, grid
 * and port, starts the helper on that port and starts a DispatcherTimer. Each timer tick clears
 * usedGrids and calls LoadAllPinsFromDataBase, which rebuilds the heard list and every pin, one
 * Addpin call per row. The buttons change the reload interval, change the port (restarting the
 * helper and saving the setting), empty the table, or store the user's own call and grid as the
 * row with id 1, using a fixed lookup from grid to pixel position. The static lists in
 * StationLists and the fields cycle, portNumber and countGrids are state shared by these methods,
 * and Addpin can raise cycle to 60 once the list holds 75 entries.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace JS8Map3
{ 

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
/// 
    public partial class MainWindow : Window
    {
        /// <summary>
        /// These lists are static, so every MainWindow instance shares them and they persist across
        /// reloads. heardList feeds the list box and usedGrids drives the pin offsets.
        /// </summary>
        public class StationLists
        {
            /// <summary>
            /// Addpin adds one entry for each pin and only RemainTimer_Tick clears it. Between
            /// ticks it therefore holds one grid string for every pin placed since the last tick,
            /// duplicates included.
            /// </summary>
            public static List<String> usedGrids = new List<String>();
            /// <summary>
            /// The constructor binds this as callist1's ItemsSource. A plain List raises no change
            /// events, so Addpin calls Items.Refresh after each Add to make the list box show the
            /// new entry.
            /// </summary>
            public static List<String> heardList = new List<String>();

        }
        /// <summary>
        /// Set by Addpin to the number of times the grid of the pin being placed appears in
        /// usedGrids. LoadAllPinsFromDataBase resets it to 0 before each reload.
        /// </summary>
        public int countGrids = 0;

        /// <summary>
        /// Starts the helper with portNumber as its only argument, so portNumber must be set before
        /// this is called. The constructor loads it from settings first, and PortButton_Click
        /// assigns the new value before restarting.
        /// </summary>
        private void OpenWithStartInfo()
        {
            ProcessStartInfo startInfo = new ProcessStartInfo("C:\\JS8Map\\GetDataClient.exe");
            startInfo.CreateNoWindow = true;
            // The quotes make the port reach the helper as a single argument; for example, port
            // 2242 becomes the argument text "2242" including the quotes.
            startInfo.Arguments = "\"" + portNumber.ToString() + "\"";
            startInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // The returned Process is not kept. MainWindow_Closed and PortButton_Click find the
            // helper again by its process name.
            System.Diagnostics.Process.Start(startInfo);
       
        }
        /// <summary>
        /// Every Tick triggers a full reload of the pins. Its Interval is set from cycle in the
        /// constructor, in SubmitButton1_Click and in Addpin.
        /// </summary>
        DispatcherTimer remainTimer = new DispatcherTimer();

        /// <summary>
        /// Holds 2242 only until the constructor replaces it with the saved PortSetting.
        /// </summary>
        public int portNumber = 2242;

        /// <summary>
        /// The number of seconds between reloads. It starts at 20. SubmitButton1_Click sets it to a
        /// value from 1 to 65535, or to 30 on bad input, and Addpin forces it to 60 once the list
        /// reaches 75 entries while cycle is below 70.
        /// </summary>
        public int cycle = 20;
         public MainWindow()
        {
            
            InitializeComponent();
            Closed += MainWindow_Closed;
            remainTimer.Tick += RemainTimer_Tick;
            // This uses the initial 20 seconds. The constructor does no load of its own, so the
            // canvas shows no pins until the first Tick fires 20 seconds after start.
            remainTimer.Interval = TimeSpan.FromSeconds(cycle);
            remainTimer.Start();

            callist1.ItemsSource = StationLists.heardList;

            // The settings values are shown uppercased; Button_Click also saves them uppercased,
            // so the two stay in the same form.
            UserCallSignTextbox.Text = Properties.Settings.Default.UserCallsign.ToUpper();
            UserGridTextbox.Text = Properties.Settings.Default.UserGrid.ToUpper();
            // This must run before OpenWithStartInfo below, so that the helper starts on the saved
            // port rather than the default 2242.
            portNumber = Properties.Settings.Default.PortSetting;
            cycletime.Text = cycle.ToString();
            OpenWithStartInfo();
        }

        /// <summary>
        /// Kills every running process named GetDataClient, not only the one this window started,
        /// and waits for each one to exit before moving to the next.
        /// </summary>
        private void MainWindow_Closed(object sender, EventArgs e)
        {
            foreach (Process listenerProcess in Process.GetProcessesByName("GetDataClient"))
            {
                listenerProcess.Kill();
                listenerProcess.WaitForExit();
            }
        }

        /// <summary>
        /// Rebuilds the list and every pin from Radio_Data. usedGrids is not cleared here;
        /// RemainTimer_Tick clears it before calling.
        /// </summary>
        public void LoadAllPinsFromDataBase(string PathOFDataBase)
        {
            //Check if GetDataClient is running
            if(Process.GetProcesses().Any(p=> p.ProcessName.Contains("GetDataClient")) == false)
                {
                   
                    // Shown only when no running process name contains "GetDataClient" as a
                    // substring. This check runs on every reload, so the warning can appear at any
                    // later tick, not only at start.
                    MessageBox.Show("WARNING: JS8Call API Server is unavailable." + Environment.NewLine + "Please check JS8Call Settings / Reporting Menu." + Environment.NewLine +  "JS8Map requires the following JS8Call Settings :" + Environment.NewLine +
                                        "Settings / Reporting : JS8Call API Checkbox checked" + Environment.NewLine + "JS8Call Settings / Reporting : Enable UDP Server API checkbox checked"
                                +Environment.NewLine + "JS8Map must exit" );
                    // Closing raises Closed, which runs MainWindow_Closed. Nothing is loaded into
                    // the closed window.
                    this.Close();
                    // Without this return, the rest of the reload would run against the window
                    // that was just closed.
                    return;

                }
            // Reset before any row is read; Addpin sets it again for each pin.
            countGrids = 0;
            // Cleared together with the canvas so that the list and the pins are rebuilt from the
            // same rows. A table with N rows yields N list entries.
            StationLists.heardList.Clear();
            // Clearing the canvas also removes titleblock and listView declared in XAML.
            // titleblock is put back at once, even for an empty table, and Addpin puts it back on
            // top after each pin.
            Picture.Children.Clear();
            Picture.Children.Add(titleblock);
            // Always opens this fixed database file, whatever path the caller passes in.
            var myConnection = new SQLiteConnection("URI=file:C:\\JS8Map\\radio.db3");
            myConnection.Open();
            var cmd = new SQLiteCommand(myConnection);
            // There is no ORDER BY, so the order of pins and list entries follows the order SQLite
            // returns the rows in.
            cmd.CommandText = "SELECT X, Y, call, grid, UTC FROM Radio_Data ";
            var reader = cmd.ExecuteReader();
            // Each row becomes one list entry and one pin through Addpin. An empty table leaves
            // the list empty and only titleblock on the canvas.
            while (reader.Read())
            {
                // Convert.ToSingle accepts X and Y whether SQLite returns them as numbers or as
                // numeric text, which is how Button_Click writes them. A NULL column comes back as
                // DBNull and makes the conversion throw.
                Addpin(Convert.ToSingle(reader["X"]), Convert.ToSingle(reader["Y"]), Convert.ToString(reader["call"]), Convert.ToString(reader["grid"]), Convert.ToString(reader["UTC"]));

            }
            // The reader is closed before its connection.
            reader.Close();
            myConnection.Close();
        }

        /// <summary>
        /// Adds one list entry and one pin per call, shifting the pin when its grid was already
        /// used since the last tick. For three rows in EN09 at (540,145): the first gets count 1
        /// and stays at 540,145; the second gets count 2 and moves to 545,150; the third gets count
        /// 3, so it is shifted by 5 and then back by 5, ending at 540,145. Every later pin in that
        /// grid also lands at 540,145.
        /// </summary>
        private void Addpin(float X, float Y, string call, string grid, string UTC)
        {

            // The list entry has the form "call : grid : UTC".
            StationLists.heardList.Add(call + " : " + grid + " : " + UTC);
            callist1.Items.Refresh();

            // The grid is added before counting, so the count includes this pin, and the first pin
            // in a grid gives a count of 1.
            StationLists.usedGrids.Add(grid);
             
            // Counts only exact, case-sensitive matches, so "EN09" and "en09" are counted
            // separately.
            countGrids = StationLists.usedGrids.Count(item => item == grid);
            

            if (StationLists.usedGrids.Contains(grid) && countGrids >= 2)
            {

                // The shift is 5 pixels right and 5 pixels down, applied only for the second and
                // later pins in the same grid.
                float offset = 5;
                X += offset;
                Y += offset;
            // For the third and later pins, this undoes the shift and puts the pin back on the
            // first pin's position.
            if (countGrids >= 3) {

                    X -=  offset;
                    Y -=  offset;
                };

            };
            // Shows the running total of entries; after a full reload it equals the number of rows
            // in the table.
            counter.Text = StationLists.heardList.Count.ToString();

                cycletime.Text = cycle.ToString();
                Currentporttextbox.Text = portNumber.ToString();

            // For example, with cycle at 20, the 75th pin sets cycle and the interval to 60
            // seconds. A cycle of 65 is also lowered to 60, while 70 or more is left as it is.
            // Once cycle is 60 and the list holds 75 or more entries, this branch runs for every
            // further pin, and a shorter cycle set through SubmitButton1_Click is replaced again
            // at the next reload.
            if (StationLists.heardList.Count >= 75 && cycle < 70)
            {
               cycle= 60;
               remainTimer.Interval = TimeSpan.FromSeconds(cycle);
               cycletime.Text = cycle.ToString();
               cycletimelbl.Content= "Cycle at 60 > : high record count" ;
            }
            else 
            {
               // Runs for every pin while the list is below 75 entries, or when cycle is 70 or
               // more, so the label returns to its default once the table shrinks.
               cycletimelbl.Content= "Current cycle time"; 
            }

            // The pin text has two lines: "call : grid " followed by the UTC text.
            var newpin = new MapPin();
            newpin.Information = call + " : " + grid + " \n" + UTC + " ";

            // Canvas.SetLeft and Canvas.SetTop are attached properties, so setting them after the
            // pin has been added still positions it.
            Picture.Children.Add(newpin);
            Canvas.SetLeft(newpin, X);
            Canvas.SetTop(newpin, Y);

            //Call Elements to see, If declared in xaml code, elements get dispalyed over the canvas, but if declared in .cs file , canvas gets displayed over it
            //After adding pin, recall callsign textbox in order to see it
            Picture.Children.Remove(titleblock);
            Picture.Children.Add(titleblock);            
        }


        /// <summary>
        /// usedGrids is cleared first so the offset counts cover only this reload. Without the
        /// clear, a single row in EN09 would reach a count of 2 on the second tick and be drawn 5
        /// pixels off.
        /// </summary>
        private void RemainTimer_Tick(object sender, EventArgs e)
        {
            StationLists.usedGrids.Clear();
            LoadAllPinsFromDataBase("C:\\JS8Map\\radio.db3"); //re load all map pins
        }

        private void SetCycleTime_TextChanged(object sender, TextChangedEventArgs e)
        {
          
        }

        /// <summary>
        /// Sets cycle from the SetCycleTime text. Typing "45" sets a 45-second cycle and restarts
        /// the timer, so the next reload comes 45 seconds after the click. Text such as "abc", "-5"
        /// or "70000", and also "0", take the error path, which sets the cycle to 30.
        /// </summary>
        private void SubmitButton1_Click(object sender, RoutedEventArgs e)
        {
        
            try
            {

                //1)Stop the timer
                //2)Read the INT in the textbox
                //3)Set the timer to the new value
                //4)Start the timer at the new cycle time.
                var newcycle = UInt16.Parse(SetCycleTime.Text);
                // A zero interval would make the timer fire without pause; it takes the error path.
                if (newcycle == 0)
                {
                    throw new FormatException("The cycle time must be 1 second or more.");
                }

                cycle = newcycle;
                MessageBox.Show("Updating Database read cycle time to: " + cycle + " seconds");

                // Stopping and starting the timer restarts the countdown, so the next reload waits
                // the full new cycle from the click.
                remainTimer.Stop();
                remainTimer.Interval = TimeSpan.FromSeconds(cycle);
                remainTimer.Start();
                SetCycleTime.Clear();
                cycletime.Text = cycle.ToString();
   
            }
            catch (SystemException g)
            {
                // SystemException covers the FormatException and OverflowException thrown by
                // UInt16.Parse, as well as the FormatException thrown for zero.
                MessageBox.Show("Error: Incorrect Format, a 4 digit or less number was expected, below is the error info:  \n \n " + g);
                // The timer keeps running on the error path; only its interval changes, to 30
                // seconds.
                cycle = 30;
                remainTimer.Interval = TimeSpan.FromSeconds(cycle);
                cycletime.Text = cycle.ToString();
                SetCycleTime.Clear();
            }
        }

        /// <summary>
        /// Empties the Radio_Data table, clears the heard list, restacks the list box and counter,
        /// and then reloads. Because the table is now empty, the reload leaves the map with no
        /// pins.
        /// </summary>
        private void DataDelete_Click(object sender, RoutedEventArgs e)
        {

            var conn = new SQLiteConnection("URI=file:C:\\JS8Map\\radio.db3");
            conn.Open();
            //Empty the table
            var dropSQL = conn.CreateCommand();
            // DELETE without a WHERE clause removes every row, including the user's own row with
            // id 1 written by Button_Click.
            dropSQL.CommandText = "DELETE FROM Radio_Data";
            dropSQL.ExecuteNonQuery();
            conn.Close();
            
            //remove all pins from heard box
            StationLists.heardList.Clear();
            //delete all pins and reload map
            canvas2.Children.Remove(callist1);
            // Removing and then re-adding callist1 moves it to the end of canvas2's Children, so
            // it is drawn above the earlier siblings. The counter is restacked the same way below.
            canvas2.Children.Add(callist1);
            
            Picture.Children.Remove(titleblock);
            Picture.Children.Add(titleblock);
            // Shows 0 because the list was just cleared. The reload below calls no Addpin on an
            // empty table, so the counter stays at 0.
            counter.Text = StationLists.heardList.Count.ToString();
            canvas2.Children.Remove(counter);
            canvas2.Children.Add(counter);
             // This reload goes through the same helper check as the timer reload. If no
             // GetDataClient process is running, the warning appears and the window closes.
             LoadAllPinsFromDataBase("C:\\JS8Map\\radio.db3");

        }

        /// <summary>
        /// Parses a new port, restarts the helper on it and saves it. For example, "2300" sets
        /// portNumber to 2300, kills the running helper, starts a new one with "2300" as its
        /// argument, and saves PortSetting.
        /// </summary>
        private void PortButton_Click(object sender, RoutedEventArgs e)
        {
            // Stays 0 if Parse throws, so the error message then ends in ":0".
            var newportNumber = 0;
            try
            {
                // UInt16.Parse accepts only 0 to 65535, so a negative number or a port above that
                // throws OverflowException and non-numeric text throws FormatException. Both derive
                // from SystemException and reach the catch below.
                newportNumber = UInt16.Parse(Porttextbox.Text);
                // Assigned before OpenWithStartInfo further down, because that method reads
                // portNumber.
                portNumber = newportNumber;
                MessageBox.Show("Updating port to: " + newportNumber);
                Currentporttextbox.Text = newportNumber.ToString();
                Porttextbox.Clear();
                // Kills every process named GetDataClient and waits for each to exit, so the new
                // helper starts only after the old ones have ended.
                foreach (Process listenerProcess in Process.GetProcessesByName("GetDataClient"))
                {
                    listenerProcess.Kill();
                    listenerProcess.WaitForExit();
                }
                OpenWithStartInfo();

            // The port is saved only after the restart. If Kill or Process.Start throws a
            // SystemException, the catch runs and the setting is left unchanged, even though
            // portNumber already holds the new value.
            Properties.Settings.Default.PortSetting = newportNumber;
            Properties.Settings.Default.Save();

            }
            catch (SystemException g)
            {

                // The message appends the exception text and newportNumber to the fixed wording.
                MessageBox.Show("Error: Incorrect Format, a 5 digit or less number was expected :" + g + ":" + newportNumber);
                Porttextbox.Clear();
            }
        }

        /// <summary>
        /// Checks the user's callsign and grid, looks up the grid's pixel position, writes a row
        /// with id 1, and saves both values to settings. The new pin appears only at the next timer
        /// reload, when LoadAllPinsFromDataBase reads the row back.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // Callsign and Grid count validation 
            string gridGrab = UserGridTextbox.Text.ToUpper();
            // Both values are uppercased before the checks and the lookup, so typing "en09"
            // matches the key "EN09".
            string callGrab = UserCallSignTextbox.Text.ToUpper();

            // The callsign must be 3 to 6 characters and the grid exactly 4; for example, "EN09"
            // passes and "EN0" fails. Both boxes are cleared on failure, even when only one of
            // them is wrong.
            if (callGrab.Length < 3 || callGrab.Length > 6 || gridGrab.Length != 4)
            {
                MessageBox.Show("Callsign or grid is incorrect lenght, please use a valid callsign & grid");
                UserCallSignTextbox.Clear();
                UserGridTextbox.Clear();
                return;
            }

             //Inside a dictionary two items, 1=gridsquare, 2=XY pixel position in canvas

             Dictionary<string, string> dictionary =
             new Dictionary<string, string>();

            // Each value is an "x,y" string. Once LoadAllPinsFromDataBase reads the row back, the
            // first number becomes the pin's Canvas.SetLeft and the second its Canvas.SetTop. The
            // dictionary is rebuilt on every click, and Dictionary.Add throws ArgumentException if
            // a key is added twice.
            dictionary.Add("EN09", "540,145");
            dictionary.Add("EN08", "539,170");
            dictionary.Add("EN07", "537,192");
            dictionary.Add("EN06", "537,218");
            dictionary.Add("EN05", "534,235"); 
            dictionary.Add("EN04", "534,265");
            dictionary.Add("EN03", "534,293");
            dictionary.Add("EN02", "534,314"); 
            dictionary.Add("EN01", "531,333");
            dictionary.Add("EN00", "531,356");

            dictionary.Add("EN19", "570,150");
            dictionary.Add("EN18", "570,170");
            dictionary.Add("EN17", "570,190");
            dictionary.Add("EN16", "570,210");
            dictionary.Add("EN15", "565,240");
            dictionary.Add("EN14", "565,265");
            dictionary.Add("EN13", "565,290");
            dictionary.Add("EN12", "565,315");
            dictionary.Add("EN11", "565,335");
            dictionary.Add("EN10", "565,360");

            dictionary.Add("EN29", "600,145");
            dictionary.Add("EN28", "600,170");
            dictionary.Add("EN27", "600,190");
            dictionary.Add("EN26", "600,210");
            dictionary.Add("EN25", "600,240");
            dictionary.Add("EN24", "600,265");
            dictionary.Add("EN23", "600,290");
            dictionary.Add("EN22", "600,315");
            dictionary.Add("EN21", "600,335");
            dictionary.Add("EN20", "600,360");

            dictionary.Add("EN39", "630,145");
            dictionary.Add("EN38", "630,170");
            dictionary.Add("EN37", "630,190");
            dictionary.Add("EN36", "630,210");
            dictionary.Add("EN35", "630,240");
            dictionary.Add("EN34", "630,265");
            dictionary.Add("EN33", "630,290");
            dictionary.Add("EN32", "630,315");
            dictionary.Add("EN31", "630,335");
            dictionary.Add("EN30", "630,360");

            dictionary.Add("EN49", "660,145");
            dictionary.Add("EN48", "660,170");  
            dictionary.Add("EN47", "660,190");
            dictionary.Add("EN46", "665,210");
            dictionary.Add("EN45", "660,240");
            dictionary.Add("EN44", "660,265");
            dictionary.Add("EN43", "665,290");
            dictionary.Add("EN42", "665,315");  
            dictionary.Add("EN41", "670,335");
            dictionary.Add("EN40", "670,360");  

            dictionary.Add("EN59", "690,145");
            dictionary.Add("EN58", "690,170");
            dictionary.Add("EN57", "690,190");
            dictionary.Add("EN56", "690,210");
            dictionary.Add("EN55", "690,240");
            dictionary.Add("EN54", "700,260");
            dictionary.Add("EN53", "700,290");
            dictionary.Add("EN52", "700,305");
            dictionary.Add("EN51", "705,330");  
            dictionary.Add("EN50", "705,355");

            dictionary.Add("EN69", "725,140");
            dictionary.Add("EN68", "725,165");
            dictionary.Add("EN67", "730,185");
            dictionary.Add("EN66", "730,205");
            dictionary.Add("EN65", "730,235");
            dictionary.Add("EN64", "735,255");
            dictionary.Add("EN63", "740,285");
            dictionary.Add("EN62", "740,300");
            dictionary.Add("EN61", "745,325");
            dictionary.Add("EN60", "745,350");

            dictionary.Add("EN79", "755,140");
            dictionary.Add("EN78", "755,165");
            dictionary.Add("EN77", "755,185");
            dictionary.Add("EN76", "755,205");  
            dictionary.Add("EN75", "765,250");
            dictionary.Add("EN74", "770,255");
            dictionary.Add("EN73", "775,285");
            dictionary.Add("EN72", "775,300");
            dictionary.Add("EN71", "780,325");
            dictionary.Add("EN70", "780,350");

            dictionary.Add("EN89", "785,135");
            dictionary.Add("EN88", "790,150");
            dictionary.Add("EN87", "790,175");
            dictionary.Add("EN86", "795,200");
            dictionary.Add("EN85", "795,225");  
            dictionary.Add("EN84", "800,250");
            dictionary.Add("EN83", "805,275");
            dictionary.Add("EN82", "810,300");
            dictionary.Add("EN81", "810,320");  
            dictionary.Add("EN80", "815,340");

            dictionary.Add("EN99", "820,130");
            dictionary.Add("EN98", "820,150");
            dictionary.Add("EN97", "825,175");
            dictionary.Add("EN96", "830,195");
            dictionary.Add("EN95", "830,220"); 
            dictionary.Add("EN94", "835,250");
            dictionary.Add("EN93", "840,275");
            dictionary.Add("EN92", "840,290");
            dictionary.Add("EN91", "845,315");
            dictionary.Add("EN90", "850,335");




            dictionary.Add("FN09", "850,125");
            dictionary.Add("FN08", "850,145");
            dictionary.Add("FN07", "855,165");
            dictionary.Add("FN06", "860,190");
            dictionary.Add("FN05", "860,215");
            dictionary.Add("FN04", "870,240"); 
            dictionary.Add("FN03", "875,265");
            dictionary.Add("FN02", "875,290");
            dictionary.Add("FN01", "880,310");
            dictionary.Add("FN00", "885,330");

            dictionary.Add("FN19", "875,115");
            dictionary.Add("FN18", "880,140");
            dictionary.Add("FN17", "885,165");
            dictionary.Add("FN16", "890,185");
            dictionary.Add("FN15", "895,205");
            dictionary.Add("FN14", "900,230");
            dictionary.Add("FN13", "905,260");
            dictionary.Add("FN12", "910,285");
            dictionary.Add("FN11", "915,300");
            dictionary.Add("FN10", "920,325");

            dictionary.Add("FN29", "905,115");
            dictionary.Add("FN28", "910,135");
            dictionary.Add("FN27", "920,160");
            dictionary.Add("FN26", "920,180");
            dictionary.Add("FN25", "925,200");
            dictionary.Add("FN24", "930,225");
            dictionary.Add("FN23", "940,250");
            dictionary.Add("FN22", "940,275");
            dictionary.Add("FN21", "950,295");
            dictionary.Add("FN20", "955,315");

            dictionary.Add("FN39", "940,105");
            dictionary.Add("FN38", "945,125");
            dictionary.Add("FN37", "950,150");
            dictionary.Add("FN36", "955,175");
            dictionary.Add("FN35", "960,195"); 
            dictionary.Add("FN34", "970,215");
            dictionary.Add("FN33", "970,240");
            dictionary.Add("FN32", "975,265");
            dictionary.Add("FN31", "985,285");
            dictionary.Add("FN30", "990,315");

            dictionary.Add("FN49", "970,100");
            dictionary.Add("FN48", "975,115");
            dictionary.Add("FN47", "980,140");
            dictionary.Add("FN46", "985,160");
            dictionary.Add("FN45", "990,190");
            dictionary.Add("FN44", "1000,210");
            dictionary.Add("FN43", "1005,235");
            dictionary.Add("FN42", "1010,260");
            dictionary.Add("FN41", "1015,280");
            dictionary.Add("FN40", "1020,300");

            dictionary.Add("FN59", "1000,90");
            dictionary.Add("FN58", "1005,110");
            dictionary.Add("FN57", "1010,135");
            dictionary.Add("FN56", "1020,155");
            dictionary.Add("FN55", "1025,175");
            dictionary.Add("FN54", "1030,200");
            dictionary.Add("FN53", "1040,225");
            dictionary.Add("FN52", "1045,245");
            dictionary.Add("FN51", "1050,265");
            dictionary.Add("FN50", "1055,295");

            dictionary.Add("FN69", "1025,80");
            dictionary.Add("FN68", "1035,100");
            dictionary.Add("FN67", "1040,125");
            dictionary.Add("FN66", "1050,145");
            dictionary.Add("FN65", "1055,165");
            dictionary.Add("FN64", "1065,190");
            dictionary.Add("FN63", "1070,215");
            dictionary.Add("FN62", "1075,235");
            dictionary.Add("FN61", "1080,260");
            dictionary.Add("FN60", "1085,280");

            // The FN7x group lists only FN79 down to FN74, and the FN8x group only FN89 and FN88.
            // Any other FN7x or FN8x grid has no key and reaches the not-found message.
            dictionary.Add("FN79", "1055,70");
            dictionary.Add("FN78", "1060,90");
            dictionary.Add("FN77", "1070,115");
            dictionary.Add("FN76", "1075,135");
            dictionary.Add("FN75", "1085,160");
            dictionary.Add("FN74", "1095,180");

            dictionary.Add("FN89", "1085,60");
            dictionary.Add("FN88", "1095,80"); 


            dictionary.Add("EM09", "530,380");
            dictionary.Add("EM08", "528,406");
            dictionary.Add("EM07", "528,432");
            dictionary.Add("EM06", "526,458");
            dictionary.Add("EM05", "526,484");
            dictionary.Add("EM04", "524,510");
            dictionary.Add("EM03", "524,536");          
            dictionary.Add("EM02", "522,562");
            dictionary.Add("EM01", "522,570");
            dictionary.Add("EM00", "520,590");


            dictionary.Add("EM19", "565,380");
            dictionary.Add("EM18", "565,406");
            dictionary.Add("EM17", "565,432");
            dictionary.Add("EM16", "565,458");
            dictionary.Add("EM15", "565,478");
            dictionary.Add("EM14", "565,500");
            dictionary.Add("EM13", "565,525");
            dictionary.Add("EM12", "565,550");
            dictionary.Add("EM11", "565,570");
            dictionary.Add("EM10", "565,590");

            dictionary.Add("EM29", "600,380");
            dictionary.Add("EM28", "600,406");
            dictionary.Add("EM27", "600,432");
            dictionary.Add("EM26", "600,458");
            dictionary.Add("EM25", "600,478");
            dictionary.Add("EM24", "600,500");
            dictionary.Add("EM23", "600,525");
            dictionary.Add("EM22", "600,550");
            dictionary.Add("EM21", "600,570");
            dictionary.Add("EM20", "600,590");

            dictionary.Add("EM39", "640,380");
            dictionary.Add("EM38", "640,406");
            dictionary.Add("EM37", "640,432");
            dictionary.Add("EM36", "640,458");
            dictionary.Add("EM35", "640,478");
            dictionary.Add("EM34", "640,500");
            dictionary.Add("EM33", "640,525");
            dictionary.Add("EM32", "640,550");
            dictionary.Add("EM31", "640,570");
            dictionary.Add("EM30", "640,590");

            dictionary.Add("EM49", "675,380");
            dictionary.Add("EM48", "675,406");
            dictionary.Add("EM47", "675,432");
            dictionary.Add("EM46", "675,458");
            dictionary.Add("EM45", "675,478");
            dictionary.Add("EM44", "680,500");
            dictionary.Add("EM43", "680,525");
            dictionary.Add("EM42", "680,550");
            dictionary.Add("EM41", "680,570");
            dictionary.Add("EM40", "680,590");

             dictionary.Add("EM59", "710,380");
            dictionary.Add("EM58", "710,406");
            dictionary.Add("EM57", "710,432");
            dictionary.Add("EM56", "710,458");
            dictionary.Add("EM55", "715,478");
            dictionary.Add("EM54", "715,500");
            dictionary.Add("EM53", "720,525");
            dictionary.Add("EM52", "720,550");
            dictionary.Add("EM51", "725,570");
            dictionary.Add("EM50", "725,590");


            dictionary.Add("EM69", "750,375");
            dictionary.Add("EM68", "750,400");
            dictionary.Add("EM67", "750,425");
            dictionary.Add("EM66", "750,445");
            dictionary.Add("EM65", "755,465");
            dictionary.Add("EM64", "755,485");
            dictionary.Add("EM63", "755,505");
            dictionary.Add("EM62", "755,545");
            dictionary.Add("EM61", "760,565");
            dictionary.Add("EM60", "760,585");

            dictionary.Add("EM79", "775,370");
            dictionary.Add("EM78", "780,395");
            dictionary.Add("EM77", "780,420");
            dictionary.Add("EM76", "785,445");
            dictionary.Add("EM75", "785,467"); 
            dictionary.Add("EM74", "790,490");
            dictionary.Add("EM73", "790,485"); 
            dictionary.Add("EM72", "790,525");
            dictionary.Add("EM71", "790,565");
            dictionary.Add("EM70", "800,580");

            dictionary.Add("EM89", "815,365");
            dictionary.Add("EM88", "815,390");
            dictionary.Add("EM87", "820,415");
            dictionary.Add("EM86", "825,440");
            dictionary.Add("EM85", "825,460");
            dictionary.Add("EM84", "830,485");
            dictionary.Add("EM83", "835,510");
            dictionary.Add("EM82", "835,530");
            dictionary.Add("EM81", "840,555");
            dictionary.Add("EM80", "840,575");

            dictionary.Add("EM99", "850,360");
            dictionary.Add("EM98", "850,380");
            dictionary.Add("EM97", "855,400");
            dictionary.Add("EM96", "855,425");
            dictionary.Add("EM95", "860,450");
            dictionary.Add("EM94", "860,470");
            dictionary.Add("EM93", "865,500");
            dictionary.Add("EM92", "875,525");
            dictionary.Add("EM91", "880,550");
            dictionary.Add("EM90", "885,575");

            dictionary.Add("FM09", "890,360");
            dictionary.Add("FM08", "890,380");
            dictionary.Add("FM07", "895,404");
            dictionary.Add("FM06", "895,430");
            dictionary.Add("FM05", "900,450");
            dictionary.Add("FM04", "905,475");
            dictionary.Add("FM03", "910,500"); 
            dictionary.Add("FM02", "915,520");
            dictionary.Add("FM01", "915,545");
            dictionary.Add("FM00", "925,565");

            dictionary.Add("FM19", "920,350"); 
            dictionary.Add("FM18", "920,370");
            dictionary.Add("FM17", "929,400");
            dictionary.Add("FM16", "930,420");
            dictionary.Add("FM15", "935,440");
            dictionary.Add("FM14", "945,465");
            dictionary.Add("FM13", "945,490");
            dictionary.Add("FM12", "950,515");
            dictionary.Add("FM11", "960,540");
            dictionary.Add("FM10", "965,560");

            dictionary.Add("FM29", "955,345");
            dictionary.Add("FM28", "957,368");
            dictionary.Add("FM27", "965,390");
            dictionary.Add("FM26", "970,415");
            dictionary.Add("FM25", "975,435");
            dictionary.Add("FM24", "982,465");
            dictionary.Add("FM23", "980,480");
            dictionary.Add("FM22", "990,505");
            dictionary.Add("FM21", "995,530");
            dictionary.Add("FM20", "1000,550");

            dictionary.Add("FM39", "990,335"); 
            dictionary.Add("FM38", "995,355");
            dictionary.Add("FM37", "1000,380");
            dictionary.Add("FM36", "1005,405");
            dictionary.Add("FM35", "1010,425");
            dictionary.Add("FM34", "1015,450");
            dictionary.Add("FM33", "1020,470");
            dictionary.Add("FM32", "1025,495");
            dictionary.Add("FM31", "1030,520");
            dictionary.Add("FM30", "1035,535");



            // The EL groups hold only four or five entries each; for example, EL05 has no key and
            // takes the not-found path.
            dictionary.Add("EL09", "520,620");
            dictionary.Add("EL08", "520,640");
            dictionary.Add("EL07", "520,660");
            dictionary.Add("EL06", "520,685");

            dictionary.Add("EL19", "565,620");
            dictionary.Add("EL18", "565,640");
            dictionary.Add("EL17", "565,665");
            dictionary.Add("EL16", "565,685");

            dictionary.Add("EL29", "605,620");
            dictionary.Add("EL28", "605,640");
            dictionary.Add("EL27", "605,665");
            dictionary.Add("EL26", "605,685");

            dictionary.Add("EL39", "645,620");
            dictionary.Add("EL38", "645,640");
            dictionary.Add("EL37", "645,665");
            dictionary.Add("EL36", "645,685");

            dictionary.Add("EL49", "685,620");
            dictionary.Add("EL48", "685,640");
            dictionary.Add("EL47", "685,660");
            dictionary.Add("EL46", "690,685");
            dictionary.Add("EL45", "690,705");

            dictionary.Add("EL59", "730,615");
            dictionary.Add("EL58", "730,635");
            dictionary.Add("EL57", "730,655");
            dictionary.Add("EL56", "730,680");
            dictionary.Add("EL55", "730,705");

            dictionary.Add("EL69", "770,610");
            dictionary.Add("EL68", "771,625");
            dictionary.Add("EL67", "772,650");
            dictionary.Add("EL66", "774,675");
            dictionary.Add("EL65", "775,700");

            dictionary.Add("EL79", "805,605");
            dictionary.Add("EL78", "810,635");
            dictionary.Add("EL77", "810,655");
            dictionary.Add("EL76", "810,675"); 
            dictionary.Add("EL75", "815,700");

            dictionary.Add("EL89", "845,600");
            dictionary.Add("EL88", "845,625");
            dictionary.Add("EL87", "850,650");  
            dictionary.Add("EL86", "855,670");
            dictionary.Add("EL85", "855,690");

            dictionary.Add("EL99", "885,600");
            dictionary.Add("EL98", "890,620");
            dictionary.Add("EL97", "890,640");
            dictionary.Add("EL96", "895,665");
            dictionary.Add("EL95", "900,685");




           //DL
            dictionary.Add("DL29", "200,580");
            // The DL group begins with a single DL29 entry; the other DL groups hold two to five
            // entries each.
            dictionary.Add("DL39", "235,585");
            dictionary.Add("DL38", "235,610");
            dictionary.Add("DL49", "275,595");
            dictionary.Add("DL48", "270,620"); 
            dictionary.Add("DL47", "270,640");
            dictionary.Add("DL59", "320,600");
            dictionary.Add("DL58", "315,635");
            dictionary.Add("DL57", "315,655");
            dictionary.Add("DL56", "310,670");
            dictionary.Add("DL69", "360,605");
            dictionary.Add("DL68", "355,620");
            dictionary.Add("DL67", "355,650");
            dictionary.Add("DL66", "350,675");
            dictionary.Add("DL79", "400,610");
            dictionary.Add("DL78", "400,630");
            dictionary.Add("DL77", "395,645");
            dictionary.Add("DL76", "395,665");
            dictionary.Add("DL75", "390,680");
            dictionary.Add("DL89", "440,610");
            dictionary.Add("DL88", "440,640");
            dictionary.Add("DL87", "435,660");
            dictionary.Add("DL86", "430,680");
            dictionary.Add("DL99", "480,620");
            dictionary.Add("DL98", "480,645");
            dictionary.Add("DL97", "475,665");
            dictionary.Add("DL96", "475,685");

            //DM
            dictionary.Add("DM09", "175,335");
            dictionary.Add("DM08", "170,355");
            dictionary.Add("DM07", "165,375");
            dictionary.Add("DM06", "160,400");
            dictionary.Add("DM05", "150,425");
            dictionary.Add("DM04", "140,450");    
            dictionary.Add("DM03", "130,475");
            dictionary.Add("DM02", "130,500"); 
            dictionary.Add("DM01", "120,520");
            dictionary.Add("DM00", "120,540");
            dictionary.Add("DM19", "210,340"); 
            dictionary.Add("DM18", "205,365");
            dictionary.Add("DM17", "200,390");
            dictionary.Add("DM16", "195,415");
            dictionary.Add("DM15", "190,435");
            dictionary.Add("DM14", "185,460");
            dictionary.Add("DM13", "180,485");
            dictionary.Add("DM12", "170,505");
            dictionary.Add("DM11", "165,530");
            dictionary.Add("DM10", "160,550");
            dictionary.Add("DM29", "245,350");
            dictionary.Add("DM28", "245,375");
            dictionary.Add("DM27", "240,400");
            dictionary.Add("DM26", "235,420");
            dictionary.Add("DM25", "230,440");
            dictionary.Add("DM24", "225,470");
            dictionary.Add("DM23", "220,500");
            dictionary.Add("DM22", "215,520");
            dictionary.Add("DM21", "210,540");
            dictionary.Add("DM20", "200,560");
            dictionary.Add("DM39", "280,355");
            dictionary.Add("DM38", "275,375");
            dictionary.Add("DM37", "270,400");
            dictionary.Add("DM36", "265,425");
            dictionary.Add("DM35", "260,450");
            dictionary.Add("DM34", "255,470");
            dictionary.Add("DM33", "250,490");
            dictionary.Add("DM32", "255,510");
            dictionary.Add("DM31", "250,545");
            dictionary.Add("DM30", "240,565");
            dictionary.Add("DM49", "315,365");
            dictionary.Add("DM48", "310,390");
            dictionary.Add("DM47", "305,415");
            dictionary.Add("DM46", "300,430");
            dictionary.Add("DM45", "300,455");
            dictionary.Add("DM44", "295,480");
            dictionary.Add("DM43", "290,505");
            dictionary.Add("DM42", "285,525");
            dictionary.Add("DM41", "285,550");
            dictionary.Add("DM40", "280,575");
            dictionary.Add("DM59", "350,365");
            dictionary.Add("DM58", "345,390");
            dictionary.Add("DM57", "340,415");
            dictionary.Add("DM56", "340,435");
            dictionary.Add("DM55", "335,460");
            dictionary.Add("DM54", "335,520");
            dictionary.Add("DM53", "330,540");
            dictionary.Add("DM52", "325,560");
            dictionary.Add("DM51", "325,570");
            dictionary.Add("DM50", "320,580");
            dictionary.Add("DM69", "385,370");
            dictionary.Add("DM68", "380,400");     
            dictionary.Add("DM67", "380,425");     
            dictionary.Add("DM66", "375,445");     
            dictionary.Add("DM65", "375,465");     
            dictionary.Add("DM64", "370,490");     
            dictionary.Add("DM63", "365,510");     
            dictionary.Add("DM62", "365,530");     
            dictionary.Add("DM61", "365,555");     
            dictionary.Add("DM60", "360,585");               
            dictionary.Add("DM79", "420,375");
            dictionary.Add("DM78", "417,400");
            dictionary.Add("DM77", "415,420");
            dictionary.Add("DM76", "415,445");
            dictionary.Add("DM75", "413,470");
            dictionary.Add("DM74", "410,495");
            dictionary.Add("DM73", "410,520");
            dictionary.Add("DM72", "405,540");
            dictionary.Add("DM71", "400,560");
            dictionary.Add("DM70", "400,585"); 
            dictionary.Add("DM89", "455,375");
            dictionary.Add("DM88", "455,400");
            dictionary.Add("DM87", "450,425"); 
            dictionary.Add("DM86", "450,450");
            dictionary.Add("DM85", "450,475");
            dictionary.Add("DM84", "448,500");
            dictionary.Add("DM83", "447,520");
            dictionary.Add("DM82", "445,540");
            dictionary.Add("DM81", "443,565");
            dictionary.Add("DM80", "440,590");
            dictionary.Add("DM99", "495,380");
            dictionary.Add("DM98", "490,405");
            dictionary.Add("DM97", "490,425");
            dictionary.Add("DM96", "490,450");
            dictionary.Add("DM95", "485,475");
            dictionary.Add("DM94", "485,500");
            dictionary.Add("DM93", "485,525");
            dictionary.Add("DM92", "483,545");
            dictionary.Add("DM91", "483,570");
            dictionary.Add("DM90", "482,590");

            //DN
            dictionary.Add("DN09", "230,105");
            dictionary.Add("DN08", "225,130");
            dictionary.Add("DN07", "220,150");
            dictionary.Add("DN06", "215,170");
            dictionary.Add("DN05", "205,195");
            dictionary.Add("DN04", "200,220");
            dictionary.Add("DN03", "195,240");
            dictionary.Add("DN02", "190,265");
            dictionary.Add("DN01", "185,285");
            dictionary.Add("DN00", "180,310");    
            dictionary.Add("DN19", "255,115");
            dictionary.Add("DN18", "255,135");
            dictionary.Add("DN17", "250,160");
            dictionary.Add("DN16", "245,180");
            dictionary.Add("DN15", "240,205");
            dictionary.Add("DN14", "235,225");
            dictionary.Add("DN13", "230,250");
            dictionary.Add("DN12", "235,275");
            dictionary.Add("DN11", "220,295");
            dictionary.Add("DN10", "215,320");
            dictionary.Add("DN29", "290,120");
            dictionary.Add("DN28", "285,140");
            dictionary.Add("DN27", "280,165");
            dictionary.Add("DN26", "275,185");
            dictionary.Add("DN25", "270,210");
            dictionary.Add("DN24", "265,235");
            dictionary.Add("DN23", "260,255");
            dictionary.Add("DN22", "255,280");
            dictionary.Add("DN21", "250,300"); 
            dictionary.Add("DN20", "250,325");
            dictionary.Add("DN39", "320,125");
            dictionary.Add("DN38", "315,150");
            dictionary.Add("DN37", "310,175");
            dictionary.Add("DN36", "305,190");
            dictionary.Add("DN35", "300,215");
            dictionary.Add("DN34", "300,240");
            dictionary.Add("DN33", "297,265");
            dictionary.Add("DN32", "290,290");
            dictionary.Add("DN31", "288,310");
            dictionary.Add("DN30", "283,330");
            dictionary.Add("DN49", "350,130");
            dictionary.Add("DN48", "348,155");
            dictionary.Add("DN47", "343,175");
            dictionary.Add("DN46", "340,200");
            dictionary.Add("DN45", "335,220");
            dictionary.Add("DN44", "330,245");
            dictionary.Add("DN43", "330,270");
            dictionary.Add("DN42", "325,290");
            dictionary.Add("DN41", "320,310");
            dictionary.Add("DN40", "320,340");
            dictionary.Add("DN59", "380,140");
            dictionary.Add("DN58", "380,160");
            dictionary.Add("DN57", "375,180");
            dictionary.Add("DN56", "373,200");
            dictionary.Add("DN55", "370,230");
            dictionary.Add("DN54", "365,250");
            dictionary.Add("DN53", "365,275");
            dictionary.Add("DN52", "360,300");
            dictionary.Add("DN51", "355,320");
            dictionary.Add("DN50", "350,340");
            dictionary.Add("DN69", "410,140");
            dictionary.Add("DN68", "408,160");
            dictionary.Add("DN67", "407,185");
            dictionary.Add("DN66", "403,205");
            dictionary.Add("DN65", "400,230");
            dictionary.Add("DN64", "400,255");
            dictionary.Add("DN63", "395,280");
            dictionary.Add("DN62", "390,300");
            dictionary.Add("DN61", "390,320"); 
            dictionary.Add("DN60", "388,350");
            dictionary.Add("DN79", "440,140");
            dictionary.Add("DN78", "440,165");
            dictionary.Add("DN77", "440,185");
            dictionary.Add("DN76", "435,210");
            dictionary.Add("DN75", "435,235");
            dictionary.Add("DN74", "430,260");
            dictionary.Add("DN73", "430,280"); 
            dictionary.Add("DN72", "430,305");
            dictionary.Add("DN71", "425,325");
            dictionary.Add("DN70", "420,350");
            dictionary.Add("DN89", "470,145");
            dictionary.Add("DN88", "475,165");
            dictionary.Add("DN87", "472,190");
            dictionary.Add("DN86", "470,210");
            dictionary.Add("DN85", "467,235");
            dictionary.Add("DN84", "465,260");
            dictionary.Add("DN83", "465,285");
            dictionary.Add("DN82", "463,308");
            dictionary.Add("DN81", "462,330");
            dictionary.Add("DN80", "460,355");
            dictionary.Add("DN99", "505,145");
            dictionary.Add("DN98", "503,170");
            dictionary.Add("DN97", "502,190");
            dictionary.Add("DN96", "502,215");
            dictionary.Add("DN95", "500,240");
            dictionary.Add("DN94", "500,265");
            dictionary.Add("DN93", "497,287");
            dictionary.Add("DN92", "495,310");
            dictionary.Add("DN91", "495,332");
            dictionary.Add("DN90", "495,357");


            //CN
            dictionary.Add("CN59", "80,60");
            dictionary.Add("CN58", "73,83"); 
            dictionary.Add("CN57", "65,107");
            dictionary.Add("CN56", "58,127");
            dictionary.Add("CN55", "50,150");
            dictionary.Add("CN54", "45,170");
            dictionary.Add("CN69", "110,70"); 
            dictionary.Add("CN68", "105,95");
            dictionary.Add("CN67", "95,115");
            dictionary.Add("CN66", "87,135");
            dictionary.Add("CN65", "79,162");
            dictionary.Add("CN64", "72,181");
            dictionary.Add("CN63", "64,203");  
            dictionary.Add("CN62", "57,227");
            dictionary.Add("CN61", "48,248");
            dictionary.Add("CN60", "42,272");
            dictionary.Add("CN79", "135,80");
            dictionary.Add("CN78", "130,100");
            dictionary.Add("CN77", "125,125");
            dictionary.Add("CN76", "117,150");
            dictionary.Add("CN75", "110,175");
            dictionary.Add("CN74", "104,193");
            dictionary.Add("CN73", "95,213");
            dictionary.Add("CN72", "90,235");
            dictionary.Add("CN71", "80,260");
            dictionary.Add("CN70", "75,280");
            dictionary.Add("CN89", "170,90");
            dictionary.Add("CN88", "165,110");
            dictionary.Add("CN87", "153,135");
            dictionary.Add("CN86", "150,160");
            dictionary.Add("CN85", "140,180");
            dictionary.Add("CN84", "135,200");
            dictionary.Add("CN83", "127,226");
            dictionary.Add("CN82", "120,245");
            dictionary.Add("CN81", "115,270");
            dictionary.Add("CN80", "110,290");
            dictionary.Add("CN99", "200,100");
            dictionary.Add("CN98", "193,120");
            dictionary.Add("CN97", "187,143");  
            dictionary.Add("CN96", "180,165");
            dictionary.Add("CN95", "175,190");
            dictionary.Add("CN94", "167,212");
            dictionary.Add("CN93", "160,235");
            dictionary.Add("CN92", "157,255");
            dictionary.Add("CN91", "150,280");
            dictionary.Add("CN90", "145,300");

            //CM
            dictionary.Add("CM69", "35,293");
            // The CM groups do not cover every digit pair either; for example, CM67 has no key and
            // takes the not-found path.
            dictionary.Add("CM68", "24,315");
            dictionary.Add("CM79", "68,305");
            dictionary.Add("CM78", "60,325");
            dictionary.Add("CM77", "50,350");
            dictionary.Add("CM76", "45,375");
            dictionary.Add("CM89", "100,315");
            dictionary.Add("CM88", "93,338");
            dictionary.Add("CM87", "86,360");     
            dictionary.Add("CM86", "80,385");
            dictionary.Add("CM85", "75,405");
            dictionary.Add("CM84", "67,430");
            dictionary.Add("CM83", "60,450");   
            dictionary.Add("CM82", "53,473");
            dictionary.Add("CM99", "135,325");
            dictionary.Add("CM98", "130,350"); 
            dictionary.Add("CM97", "123,372");
            dictionary.Add("CM96", "117,398");  
            dictionary.Add("CM95", "105,415");
            dictionary.Add("CM94", "105,440");
            dictionary.Add("CM93", "100,465");
            dictionary.Add("CM92", "93,486");   
            dictionary.Add("CM91", "87,508");
            dictionary.Add("CM90", "80,530");



            //Break up pairs into 2 strings then into 2 ints
            string value = "";
            // When the grid is not a key, the if block is skipped and the method ends at the
            // not-found message, which clears only the grid box.
            if (dictionary.TryGetValue(gridGrab, out value))
            {
                // A value such as "540,145" splits into "540" and "145".
                String[] substrings = value.Split(',');
                if (substrings.Length > 8)
                {
                    throw new InvalidOperationException("Oh Noes!!!");
                }
                var part1 = substrings[0];
                var part2 = substrings[1];

                // The results are discarded; the only effect of these calls is to throw
                // FormatException if a part is not an integer, and that exception is not caught in
                // this method.
                Convert.ToInt32(part1); 
                Convert.ToInt32(part2); 

                    //Write Values to Database for Grid and X Y coordinates,                 
                var Entergrid = new SQLiteConnection("URI=file:C:\\JS8Map\\radio.db3");
                Entergrid.Open();
                var cmd = new SQLiteCommand(Entergrid);
                // Every submission uses id 1. INSERT OR REPLACE deletes any existing row that
                // conflicts on a unique column before inserting, so if id is the table's key, each
                // new call and grid replaces the previous one.
                int id = 1;
                // Uses a 24-hour clock with hours 00 to 23; Addpin later shows this same text in
                // the list and under the pin.
                string UTC = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

                // The columns Call and Grid are the same ones LoadAllPinsFromDataBase reads as
                // call and grid, because SQLite column names are case-insensitive.
                cmd.CommandText = "INSERT OR REPLACE INTO Radio_Data (id, Call, Grid, UTC, X, Y) VALUES (@id, @call, @grid, @utc, @x, @y) ";
                cmd.Parameters.AddWithValue("@id", id.ToString());
                cmd.Parameters.AddWithValue("@call", callGrab);
                cmd.Parameters.AddWithValue("@grid", gridGrab);
                cmd.Parameters.AddWithValue("@utc", UTC);
                // X and Y are bound as strings, such as "540" and "145", and are turned into
                // numbers by Convert.ToSingle when they are read back.
                cmd.Parameters.AddWithValue("@x", part1);
                cmd.Parameters.AddWithValue("@y", part2);
                cmd.ExecuteNonQuery();
                Entergrid.Close();
                // The message appears after the write; the map changes only at the next Tick.
                MessageBox.Show("writing new call and grid to database.....");

                    //Write grid to properties storage 
                    Properties.Settings.Default.UserCallsign = UserCallSignTextbox.Text.ToUpper();
                    // These settings are saved only on this success path, after the row has been
                    // written. The constructor reads them back at the next start.
                    Properties.Settings.Default.UserGrid = UserGridTextbox.Text.ToUpper();
                    Properties.Settings.Default.Save();      

                return;


            }
            // Reached only when TryGetValue finds no key for the uppercased grid; the callsign box
            // keeps its text.
            MessageBox.Show("Sorry this grid is not found in our Map, please use a valid grid for the continental USA");
            UserGridTextbox.Clear();
        }
    }
}
