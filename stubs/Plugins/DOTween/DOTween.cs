// Stand-in for DOTween (namespace DG.Tweening). The code only imports the namespace (UI_WardView);
// no DOTween member is called, so the stand-in holds the namespace and DOTween's entry class only.
namespace DG.Tweening
{
    public static class DOTween
    {
    }
}
