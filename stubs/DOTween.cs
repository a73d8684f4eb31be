// Stand-in for DOTween as Boing's scripts call it; the start steps tweens with DOTween.ManualUpdate.
using UnityEngine;

namespace DG.Tweening;

public enum Ease { OutQuad, InOutSine }

public class Tween
{
    internal float duration, elapsed;
    internal Action onStart;
    internal Action<float> onUpdate;
    Ease ease;
    bool started;

    public Tween SetEase(Ease value) { ease = value; return this; }
    /// <summary>
    /// Tweens run here only once Play is called, whereas real DOTween autoplays new tweens by
    /// default.
    /// </summary>
    public void Play() => DOTween.playing.Add(this);
    public void Kill() => DOTween.playing.Remove(this);

    // returns the time left over once done, else -1
    internal virtual float Step(float dt)
    {
        if (!started) { started = true; elapsed = 0; onStart?.Invoke(); }
        elapsed += dt;
        float t = duration > 0 ? Math.Min(elapsed / duration, 1) : 1;
        onUpdate?.Invoke(ease == Ease.InOutSine ? (1 - MathF.Cos(MathF.PI * t)) / 2 : t * (2 - t));
        if (elapsed < duration) return -1;
        started = false;
        return elapsed - duration;
    }
}

public class Sequence : Tween
{
    readonly List<Tween> parts = new();
    int loops = 1, loop, part;

    public Sequence Append(Tween t) { parts.Add(t); return this; }
    public Sequence AppendCallback(Action callback) => Append(new Tween { onStart = callback });
    /// <summary>
    /// Here -1 runs no loops, so the sequence ends at once, whereas DOTween loops forever on -1.
    /// </summary>
    public Sequence SetLoops(int value) { loops = value; return this; }

    internal override float Step(float dt)
    {
        for (; loop < loops; loop++, part = 0)
            for (; part < parts.Count; part++)
                if ((dt = parts[part].Step(dt)) < 0) return -1;
        loop = 0;
        return dt;
    }
}

public static class DOTween
{
    internal static readonly List<Tween> playing = new();
    public static Sequence Sequence() => new();

    public static void ManualUpdate(float dt)
    {
        foreach (var t in playing.ToArray())
            if (t.Step(dt) >= 0) playing.Remove(t);
    }
}

public static class ShortcutExtensions
{
    public static Tween DOScale(this Transform transform, float endValue, float duration)
    {
        var from = Vector3.one;
        float To(float a, float k) => a + (endValue - a) * k;
        return new Tween { duration = duration, onStart = () => from = transform.localScale,
            onUpdate = k => transform.localScale = new Vector3(To(from.x, k), To(from.y, k), To(from.z, k)) };
    }
}
