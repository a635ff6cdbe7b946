/*
 * Switches a sausage model to its fully evolved look when Awake runs and again whenever UpdateObj
 * is called. UpdateObj uses the scene and game mode to decide whether to act and reads the
 * evolution cap from CommonConst.SAUSAGE_DATA_LIST. It takes the level from BattleManager for an
 * adventure-mode opponent and from PlayerData otherwise. Only at the cap does it turn on the max
 * parts and particles, swap the material and scale the first child.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SausageSetting : MonoBehaviour
{
    public int          sausageNo;                  //ソーセージナンバー
    public Rigidbody    hitRigid;                   //攻撃時のコライダー
    public Rigidbody    tailRigid;                  //攻撃時の移動先
    public GameObject[] mesh;                       //モデルオブジェクト
    public GameObject[] particle;                   //攻撃時or覚醒状態のパーティクル
    public GameObject[] maxUpdateParticle;          //進化最大時にオンにするパーティクル
    public GameObject[] maxUpdateMesh;              //進化最大時にオンにするパーツ
    public Material     maxUpdateMaterial;          //進化最大時の材質
    public float        maxUpdateScale;             //進化最大時の大きさ変更

    private void Awake()
    {
        UpdateObj();
    }




    /// <summary>
    /// The data list is indexed by sausageNo minus 1, so sausage 1 reads element 0.
    /// </summary>
    public void UpdateObj()
    {
        //ソーセージNoが0(パンチボール)
        if (sausageNo == 0) { return; }

        //Scene名を取得
        string sceneName = SceneManager.GetActiveScene().name;

        //Collection以外の場所でノーマルモードだとreturn
        if (sceneName != "Collection" && GameMain.gameMode == GameMode.NORMAL) { return; }

        // Gacha always stops here, while Collection continues even in NORMAL mode because the
        // check above lets it through.
        if (sceneName == "Gacha") { return; }

        //SausageDataの取得
        SausageData data = CommonConst.SAUSAGE_DATA_LIST[sausageNo - 1];

        //進化レベルが変わる変数
        int sausageLv = 0;
        //進化回数の上限
        int updateCount = data.UpdateCount;
        //updateMaxになったか
        bool isUpdateMax = false;


        //ここはバトルの時
        if(SceneManager.GetActiveScene().name == "Battle" && this.transform.parent != null && this.transform.parent.parent != null
                && this.transform.parent.parent.name == "player2" && GameMain.playMode == PlayMode.ADVENTURE_MODE)
        {
            //バトル時＆アドベンチャー時ソーセージがNPCマンのとき
            sausageLv = ManagerBase<BattleManager>.Instance.NpcLv;
            // The look changes only when the level equals the cap exactly: with UpdateCount 5,
            // level 5 qualifies and level 4 does not.
            if (sausageLv == updateCount)
            {
                isUpdateMax = true;

                ManagerBase<BattleManager>.Instance.ShowDebugLog("NpcのレベルMax");
            }
        }
        else
        {
            //上記以外
            sausageLv = ManagerBase<PlayerData>.Instance.GetSausageLevel(sausageNo);
            if (sausageLv == updateCount)
            {
                isUpdateMax = true;
            }
        }


        // Nothing is switched back off below the cap, so a later call made at a lower level leaves
        // an earlier max look in place.
        if (isUpdateMax)
        {//進化最大の時
            // The normal particles are hidden only when replacement particles exist, so a model
            // without max particles keeps its normal ones.
            if (maxUpdateParticle.Length != 0)
            {
                for (int i = 0; i < particle.Length; i++)
                {
                    particle[i].gameObject.SetActive(false);
                }
                for (int i = 0; i < maxUpdateParticle.Length; i++)
                {
                    maxUpdateParticle[i].gameObject.SetActive(true);
                }
            }
            if (maxUpdateMesh.Length != 0)
            {
                for (int i = 0; i < maxUpdateMesh.Length; i++)
                {
                    maxUpdateMesh[i].gameObject.SetActive(true);
                }
            }
            if (maxUpdateMaterial != null)
            {
                for (int i = 0; i < mesh.Length; i++)
                {
                    // Entries without a SkinnedMeshRenderer are skipped and keep their material.
                    if (mesh[i].GetComponent<SkinnedMeshRenderer>() != null)
                    {
                        mesh[i].GetComponent<SkinnedMeshRenderer>().material = maxUpdateMaterial;
                    }
                }
            }
            if (maxUpdateScale > 1f)
            {
                // Only values above 1 are applied, so 0 or 1 leaves the first child's scale
                // unchanged; the object needs at least one child when a larger value is set.
                this.gameObject.transform.GetChild(0).localScale = Vector3.one * maxUpdateScale;
            }
        }
    }
}
