using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Sp.Agent;
using TorraBex.Licensing;
using Xunit;

namespace TorraBex.Tests
{
    public class LicensingTests
    {
        /// <summary>
        /// Runs the action while a background thread waits for a message box and closes it; returns the box's
        /// caption and text (Mono's message box keeps its text in msgbox_text), or null when none was shown.
        /// </summary>
        internal static string CloseMessageBoxShownBy(Action action)
        {
            string shown = null;
            bool done = false;
            var closer = new Thread(() =>
            {
                while (!Volatile.Read(ref done))
                {
                    Thread.Sleep(100);
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault();
                    if (box != null && box.IsHandleCreated && box.Visible)
                    {
                        object text = box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                        shown = box.Text + ": " + text;
                        box.Invoke(new Action(box.Close));
                        return;
                    }
                }
            }) { IsBackground = true };
            closer.Start();
            action();
            Volatile.Write(ref done, true);
            closer.Join();
            return shown;
        }

        [Fact]
        public void StartIfValid_shows_the_agents_refusal_and_never_runs_the_protected_start()
        {
            bool started = false;

            string shown = CloseMessageBoxShownBy(() => LicencingValidation.StartIfValid(() => started = true, Agent.EnsureLicensed));

            Assert.False(started);
            Assert.StartsWith("Error: No valid licence", shown);
        }

        [Fact]
        public void StartIfValid_with_a_check_that_passes_still_never_runs_the_protected_start()
        {
            bool started = false, checkedLicence = false;

            string shown = CloseMessageBoxShownBy(() => LicencingValidation.StartIfValid(() => started = true, () => checkedLicence = true));

            Assert.True(checkedLicence);
            Assert.False(started);
            Assert.Null(shown);
        }

        [Fact]
        public void StartIfValid_shows_a_failing_check_without_rethrowing()
        {
            string shown = CloseMessageBoxShownBy(() =>
                LicencingValidation.StartIfValid(() => { }, () => throw new InvalidOperationException("agent not reachable")));

            Assert.Equal("Error: agent not reachable", shown);
        }

        [Fact]
        public void The_distributor_settings_reach_the_agent_in_file_order_and_it_still_refuses()
        {
            File.WriteAllText(Licenses.DistributorConfigurationPath,
                "<configuration><appSettings><add key=\"Distributor\" value=\"North\" /><add key=\"PermutationId\" value=\"abc\" /></appSettings></configuration>");
            try
            {
                Assert.False(Licenses.IsSpLicenceValid(() => { }));
                Assert.Equal(new[] { "Distributor=North", "PermutationId=abc" }, Agent.Settings.Values.Select(v => v.Key + "=" + v.Value));
            }
            finally
            {
                File.Delete(Licenses.DistributorConfigurationPath);
            }

            Assert.False(Licenses.IsSpLicenceValid(() => { }));
            Assert.Empty(Agent.Settings.Values);
        }
    }
}
