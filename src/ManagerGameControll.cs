using UnityEngine;
/// <summary>
/// Keeps the run: the current hero, its lives, the scores, the item last collected and the rotate skill
/// </summary>
public class ManagerGameControll : MonoBehaviour {
    public GameObject playerPrefab;
    public GameObject player;
    public int lifePlayer;
    public int scores;
    public string itemPoint;
    public bool hasRotateSkill;

    void OnAddScores(int s)
    {
        scores += s;
    }

    void OnSetItemPoint(string type)
    {
        itemPoint = type;
    }

    void OnAddHeathFI(int h)
    {
        player.GetComponent<ControlPlayer>().hp += h;
    }

    void OnHasRotateSkill(bool has)
    {
        hasRotateSkill = has;
    }

    /// <summary>
    /// Puts a new hero in; with no lives left the run starts afresh
    /// </summary>
    void OnSpawnNewPlayer()
    {
        if (lifePlayer == 0)
            scores = 0;
        player = Instantiate(playerPrefab);
    }
}
