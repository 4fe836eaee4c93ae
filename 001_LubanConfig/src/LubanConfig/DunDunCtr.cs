/*
 * Plays a timed entrance for a character: it runs in from x = -10, turns, plays the room's action
 * animation, turns back, runs out and deactivates itself. One pass lasts 1 + 0.3 + 2.7 + 0.3 + 1 =
 * 5.3 seconds.
 */
using UnityEngine;
using DG.Tweening;



public class DunDunCtr : MonoBehaviour
{
    public Animator animator;
    private Sequence mSequence;

    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {

    }

    Vector3 mTargetPos = new Vector3(-1.5f, -2.5f, -1);
    public void CommIn(int roomId)
    {
        gameObject.SetActive(true);
        transform.rotation = Quaternion.LookRotation(Vector3.right);
        animator.Play("run");
        transform.position = new Vector3(-10, -2.5f, -1);
        if (mSequence != null)
        {
            // Killing without completing skips the old sequence's callbacks, so its final
            // SetActive(false) cannot hide the restarted run.
            mSequence.Kill(false);
        }
        mSequence = DOTween.Sequence();
        mSequence.Append(transform.DOMove(mTargetPos, 1)).Append(transform.DORotateQuaternion(Quaternion.LookRotation(Vector3.zero), 0.3f)).AppendCallback(() =>
        {
            animator.Play("action" + roomId);
        }).AppendInterval(2.7f)
        .Append(transform.DORotateQuaternion(Quaternion.LookRotation(Vector3.left), 0.3f)).AppendCallback(() =>
        {
            animator.Play("run");
        }).Append(transform.DOMove(new Vector3(-10, -2.5f, -1), 1)).AppendCallback(() =>
        {
            gameObject.SetActive(false);
        });
    }
}
