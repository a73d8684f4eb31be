/*
 * Runs a pulsing five-second revive countdown when the object is enabled, then shrinks and hides
 * it; disabling the object stops the countdown.
 */
using UnityEngine;
using DG.Tweening;
using TMPro;


public class ReviveButtonScript : MonoBehaviour
{

    public GameObject text;
    Sequence countdown;


    void OnEnable()
    {


        
        int time = 5;
        text.GetComponent<TextMeshProUGUI>().SetText(time.ToString());
        transform.localScale = new Vector3(1.5f, 1.5f, 1);
        var seq = DOTween.Sequence();
        seq.Append(transform.DOScale(1.3f, .5f).SetEase(Ease.InOutSine));
        seq.Append(transform.DOScale(1.5f, .5f).SetEase(Ease.InOutSine));
        // Runs after each pulse. Over six loops the label reads 4, 3, 2, 1, 0, 0 because the count
        // stops at zero.
        seq.AppendCallback(() => {
            if (time > 0)
            {
                time--;
            }
            text.GetComponent<TextMeshProUGUI>().SetText(time.ToString());
        });
        seq.SetLoops(6);
        countdown = DOTween.Sequence();
        countdown.Append(seq);
        // This runs after all six one-second pulses and shrinks the button over half a second.
        countdown.Append(transform.DOScale(0, .5f));
        countdown.AppendCallback(() =>
        {
            gameObject.SetActive(false);
        });
        countdown.Play();
    }

    private void OnDisable()
    {
        gameObject.SetActive(false);
        countdown.Kill();
    }


}
