using UnityEngine;
using DG.Tweening;
using TMPro;


public class ReviveButtonScript : MonoBehaviour
{

    public GameObject text;
    Sequence seq2;


    void OnEnable()
    {


        
        int time = 5;
        text.GetComponent<TextMeshProUGUI>().SetText(time.ToString());
        transform.localScale = new Vector3(1.5f, 1.5f, 1);
        var seq = DOTween.Sequence();
        seq.Append(transform.DOScale(1.3f, .5f).SetEase(Ease.InOutSine));
        seq.Append(transform.DOScale(1.5f, .5f).SetEase(Ease.InOutSine));
        seq.AppendCallback(() => {
            if (time > 0)
            {
                time--;
            }
            text.GetComponent<TextMeshProUGUI>().SetText(time.ToString());
        });
        seq.SetLoops(6);
        seq2 = DOTween.Sequence();
        seq2.Append(seq);
        seq2.Append(transform.DOScale(0, .5f));
        seq2.AppendCallback(() =>
        {
            gameObject.SetActive(false);
        });
        seq2.Play();
    }

    private void OnDisable()
    {
        gameObject.SetActive(false);
        seq2.Kill();
    }


}
