/*
 * Runs the built program with the /BZSTART, /BZSTOP and /BZIMPORT arguments through Harness. The
 * tests check exit codes, the engine flag and the contents of the untrusted folder.
 */
using System.IO;
using Xunit;

namespace Keep_It_Safe.Tests
{
    /// <summary>The command-line arguments, through the built program.</summary>
    public class CommandLineTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts with the engine marked
        /// as stopped.
        /// </summary>
        public CommandLineTests()
        {
            Harness.EngineRunning = false;
        }

        [Fact]
        public void BzStartThenBzStopStartAndStopTheEngine()
        {
            Assert.Equal(0, Harness.RunProgram("/BZSTART"));
            Assert.True(Harness.EngineRunning);
            Assert.Equal(0, Harness.RunProgram("/BZSTOP"));
            Assert.False(Harness.EngineRunning);
        }

        [Fact]
        public void BzImportRestoresASnapshotIntoTheUntrustedGroup()
        {
            string snapshot = Path.Combine(Harness.Root, "import.bz");
            Harness.UntrustedFiles("kept/app.exe");
            // The tar is taken while the folder holds only kept/app.exe. later.exe is added
            // afterwards, so the import must remove it.
            Assert.Equal(0, Harness.Run("tar", "-cf \"" + snapshot + "\" -C " + Harness.Untrusted + " ."));
            Harness.UntrustedFiles("later.exe");

            Assert.Equal(0, Harness.RunProgram("/BZIMPORT 2 \"" + snapshot + "\""));

            Assert.True(File.Exists(Harness.Untrusted + "/kept/app.exe"));
            Assert.False(File.Exists(Harness.Untrusted + "/later.exe"));
        }

        [Fact]
        public void BzImportRefusesABadGroupAMissingFileAndAFileThatIsNoSnapshot()
        {
            string notASnapshot = Path.Combine(Harness.Root, "notes.bz");
            File.WriteAllText(notASnapshot, "not an archive");
            Harness.UntrustedFiles("kept.exe");

            // A non-numeric group or a missing file gives 2, and an existing non-archive gives 1.
            // kept.exe surviving shows the folder was left alone.
            Assert.Equal(2, Harness.RunProgram("/BZIMPORT abc \"" + notASnapshot + "\""));
            Assert.Equal(2, Harness.RunProgram("/BZIMPORT 2 \"" + Path.Combine(Harness.Root, "missing.bz") + "\""));
            Assert.Equal(1, Harness.RunProgram("/BZIMPORT 2 \"" + notASnapshot + "\""));
            Assert.True(File.Exists(Harness.Untrusted + "/kept.exe"));
        }
    }
}
