// Stand-in for the SSP1126 PC-POS SDK (a card terminal), which is not here: the result
// type, its callback and the options that Pos passes to PcPosFactory.

namespace SSP1126.PcPos.Infrastructure
{
    public delegate void SSPPosResultReceivedDelegate(PosResult result);

    public class PosResult
    {
        public string ResponseDescription { get; set; }
    }

    public enum ResponseLanguage
    {
        Persian
    }

    public enum AsyncType
    {
        Async
    }
}
