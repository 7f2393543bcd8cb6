// Stand-in for the licence agent (Sp.Agent, the Software Potential agent): the real agent can't be had here.
// It takes the distributor's settings and is asked whether the product is licensed. It always refuses: no key,
// no setting and no call passes it.
using System;
using Sp.Agent.Administrate;

namespace Sp.Agent
{
    public static class Agent
    {
        /// <summary>The settings the agent was last configured with (the distributor's, read by the add-in).</summary>
        public static AgentSettings Settings { get; private set; } = new AgentSettings();

        /// <summary>Whether a valid licence was found. The stand-in never finds one.</summary>
        public static bool IsLicensed => false;

        public static void Configure(AgentSettings settings)
        {
            Settings = settings ?? new AgentSettings();
        }

        /// <summary>Throws <see cref="NotLicensedException"/> unless a valid licence was found.</summary>
        public static void EnsureLicensed()
        {
            if (!IsLicensed)
            {
                throw new NotLicensedException("No valid licence was found for this product. Please contact your distributor.");
            }
        }
    }

    public class NotLicensedException : Exception
    {
        public NotLicensedException(string message) : base(message)
        {
        }
    }
}
