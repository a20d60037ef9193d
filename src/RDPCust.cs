/*
 * Holds one remote desktop target's customer ID, domain, port and start program, all kept as
 * strings.
 */
namespace RDP_TEST3.ProjectClass
{
    /// <summary>
    /// RDPCust 클래스
    /// </summary>
    internal class RDPCust
    {
        public string CustomerID { get; set; }
        public string DomainName { get; set; }
        public string DomainPort { get; set; }
        public string StartProgram { get; set; }

    }
}
