using EvveMex;
using Game;

/// <summary>
/// Top bar: the two sides (home or away, self first), the match clock as MM:SS from MatchTimer
/// (RealTime is in ms) and the score, self team first.
/// </summary>
public class UITimeScore
{
    private MatchUINode node;

    public UITimeScore(MatchUINode node)
    {
        this.node = node;
    }

    public void Reset()
    {
        node.Label_SelfTeam.text = Singleton<MatchData>.Instance.IsHome ? "主队" : "客队";
        node.Label_OponentTeam.text = Singleton<MatchData>.Instance.IsHome ? "客队" : "主队";
        Update();
    }

    public void Update()
    {
        node.Label_Time.text = TimeMath.GetCountTime((uint)(TSingleton<MatchTimer>.Instance.RealTime / 1000));
        node.Label_Score.text = Singleton<MatchData>.Instance.SelfTeam.goal + " : " + Singleton<MatchData>.Instance.OpponentTeam.goal;
    }
}
