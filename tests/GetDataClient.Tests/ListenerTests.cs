/*
 * Each test starts its own Listener and sends UDP packets. It waits for the console line of the
 * last valid spot, then compares the Radio_Data rows. Besides the spots, the table holds a start
 * row for N0CALL at EN83. Grids map to fixed positions: EN83 to 805,275 and FN42 to 1010,260.
 */
using System.Threading;
using Xunit;

namespace GetDataClient.Tests
{
    public class ListenerTests
    {
        [Fact]
        public void StoresEachSpotWithTheMapPositionOfItsGridBesideTheStartRow()
        {
            using var listener = new Listener();
            // The expected row shows that the leading space in " EN83" is dropped before storing.
            listener.Send(Listener.Spot("K1ABC", " EN83"));
            listener.Send(Listener.Spot("W2XYZ", "FN42"));
            listener.WaitFor("W2XYZ:FN42");
            Assert.Equal(new[] { "K1ABC EN83 805,275", "N0CALL EN83 805,275", "W2XYZ FN42 1010,260" }, listener.Rows());

            // A second spot for the same call replaces its row rather than adding another one.
            listener.Send(Listener.Spot("K1ABC", "FN42"));
            listener.WaitFor("K1ABC:FN42");
            Assert.Equal(new[] { "K1ABC FN42 1010,260", "N0CALL EN83 805,275", "W2XYZ FN42 1010,260" }, listener.Rows());
        }

        [Fact]
        public void StoresNothingForASpotThatBreaksAGridOrCallRule()
        {
            using var listener = new Listener();
            // These spots are rejected in turn: an unknown grid, a lowercase grid, no GRID, GRID
            // only in value, a three-character grid, and a seven-character call.
            listener.Send(Listener.Spot("K1ABC", "ZZ99"));
            listener.Send(Listener.Spot("K2ABC", "en83"));
            listener.Send("{\"type\":\"RX.SPOT\",\"value\":\"\",\"params\":{\"CALL\":\"K3ABC\"}}");
            listener.Send("{\"type\":\"RX.SPOT\",\"value\":\"GRID\",\"params\":{\"CALL\":\"K4ABC\"}}");
            listener.Send(Listener.Spot("K5ABC", "EN8"));
            listener.Send(Listener.Spot("K6ABCDE", " EN83"));
            listener.Send(Listener.Spot("W2XYZ", "FN42"));
            listener.WaitFor("W2XYZ:FN42");

            // Only the two grids that are not found are expected to print a line naming them.
            Assert.StartsWith("ZZ99 is not found.", listener.WaitFor("ZZ99"));
            Assert.StartsWith("en83 is not found.", listener.WaitFor("en83"));
            Assert.Equal(new[] { "N0CALL EN83 805,275", "W2XYZ FN42 1010,260" }, listener.Rows());
        }

        [Fact]
        public void APacketWithCallAndGridThatIsNotJsonOrHasNoParamsIsReportedAndListeningGoesOn()
        {
            using var listener = new Listener();
            // Plain text and JSON without params each give an error line, yet the later spot is
            // still stored.
            listener.Send("CALL K1ABC GRID EN83");
            listener.Send("{\"CALL\":\"K2ABC\",\"GRID\":\"EN83\"}");
            listener.Send(Listener.Spot("W2XYZ", "FN42"));
            listener.WaitFor("W2XYZ:FN42");
            listener.WaitFor("Unexpected character encountered while parsing value");
            listener.WaitFor("Cannot perform runtime binding on a null reference");
            Assert.Equal(new[] { "N0CALL EN83 805,275", "W2XYZ FN42 1010,260" }, listener.Rows());
        }

        [Fact]
        public void WithoutAPortArgumentItSaysSoAndEnds()
        {
            using var listener = new Listener(withPort: false);
            listener.WaitFor("unable to launch missing argument");
            // The program should end on its own, within the same 20-second patience that Listener
            // uses.
            Assert.True(SpinWait.SpinUntil(() => listener.HasExited, 20000));
        }
    }
}
