// Stand-in for the iTween tweening asset: ScaleTo/MoveTo/RotateBy run on the frame loop and land on their targets.
using System;
using System.Collections;
using UnityEngine;

public class iTween
{
    public enum EaseType
    {
        easeInQuad, easeOutQuad, easeInOutQuad,
        easeInCubic, easeOutCubic, easeInOutCubic,
        easeInQuart, easeOutQuart, easeInOutQuart,
        easeInQuint, easeOutQuint, easeInOutQuint,
        easeInSine, easeOutSine, easeInOutSine,
        easeInExpo, easeOutExpo, easeInOutExpo,
        easeInCirc, easeOutCirc, easeInOutCirc,
        linear, spring,
        easeInBounce, easeOutBounce, easeInOutBounce,
        easeInBack, easeOutBack, easeInOutBack,
        easeInElastic, easeOutElastic, easeInOutElastic,
        punch
    }

    /// <summary>
    /// Arguments are paired as key then value, and an odd trailing argument is dropped silently
    /// here. iTween instead logs an error and returns null for an odd count.
    /// </summary>
    public static Hashtable Hash(params object[] args)
    {
        var h = new Hashtable();
        for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
        return h;
    }

    public static void ScaleTo(GameObject target, Hashtable args)
    {
        Vector3 from = target.transform.localScale;
        Vector3 to = args["scale"] is Vector3 s ? s : Axes(args, from);
        Start(target, args, iTweenRunner.Kind.Scale, to);
    }

    public static void MoveTo(GameObject target, Hashtable args)
    {
        bool local = IsLocal(args);
        Vector3 from = local ? target.transform.localPosition : target.transform.position;
        Vector3 to;
        if (args["position"] is Vector3 p) to = p;
        else if (args["position"] is Transform t) to = local ? t.localPosition : t.position;
        else to = Axes(args, from);
        Start(target, args, local ? iTweenRunner.Kind.LocalMove : iTweenRunner.Kind.Move, to);
    }

    public static void RotateBy(GameObject target, Hashtable args)
    {
        Vector3 amount = args["amount"] is Vector3 a ? a : Axes(args, new Vector3(0, 0, 0));
        Start(target, args, IsLocal(args) ? iTweenRunner.Kind.LocalRotate : iTweenRunner.Kind.Rotate,
            new Vector3(amount.x * 360f, amount.y * 360f, amount.z * 360f));
    }

    static Vector3 Axes(Hashtable args, Vector3 current)
    {
        return new Vector3(Num(args, "x", current.x), Num(args, "y", current.y), Num(args, "z", current.z));
    }

    static float Num(Hashtable args, string key, float fallback)
    {
        return args.ContainsKey(key) ? Convert.ToSingle(args[key]) : fallback;
    }

    static bool IsLocal(Hashtable args) => args["islocal"] is bool b && b;

    /// <summary>
    /// Only time, delay and easetype, plus the target keys read by the callers, shape the tween.
    /// Keys such as speed, oncomplete or looptype, which iTween honours, are ignored in this stub.
    /// </summary>
    static void Start(GameObject target, Hashtable args, iTweenRunner.Kind kind, Vector3 value)
    {
        EaseType ease = EaseType.easeOutExpo;
        if (args["easetype"] is EaseType e) ease = e;
        else if (args["easetype"] is string name) Enum.TryParse(name, out ease);
        var runner = target.GetComponent<iTweenRunner>();
        if (runner == null) runner = target.AddComponent<iTweenRunner>();
        runner.Begin(kind, value, Num(args, "time", 1f), Num(args, "delay", 0f), ease);
    }

    internal static float Ease(EaseType ease, float t)
    {
        switch (ease)
        {
            case EaseType.linear: return t;
            case EaseType.easeInQuad: return t * t;
            case EaseType.easeOutQuad: return t * (2 - t);
            case EaseType.easeInOutQuad: return t < 0.5f ? 2 * t * t : 1 - 2 * (1 - t) * (1 - t);
            case EaseType.easeInCubic: return t * t * t;
            case EaseType.easeOutCubic: return 1 - (1 - t) * (1 - t) * (1 - t);
            case EaseType.easeInSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
            case EaseType.easeOutSine: return (float)Math.Sin(t * Math.PI / 2);
            case EaseType.easeInOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2;
            case EaseType.easeInExpo: return t <= 0 ? 0 : (float)Math.Pow(2, 10 * (t - 1));
            case EaseType.easeOutExpo: return t >= 1 ? 1 : 1 - (float)Math.Pow(2, -10 * t);
            // The quart, quint and circ curves, in-out cubic, in-out expo, spring, bounce, back,
            // elastic and punch all fall back to linear here. iTween gives each of them its own
            // curve.
            default: return t;
        }
    }
}

// Runs the tweens of one object, one per kind; a new tween of a kind replaces the running one.
public class iTweenRunner : MonoBehaviour
{
    public enum Kind { Scale, Move, LocalMove, Rotate, LocalRotate }

    class Tween
    {
        public Vector3 target, from, by;
        public float time, delay, elapsed;
        public iTween.EaseType ease;
        public bool started;
    }

    readonly Tween[] tweens = new Tween[5];

    public void Begin(Kind kind, Vector3 value, float time, float delay, iTween.EaseType ease)
    {
        var tw = new Tween { time = time, delay = delay, ease = ease };
        if (kind == Kind.Rotate || kind == Kind.LocalRotate) tw.by = value;
        else tw.target = value;
        tweens[(int)kind] = tw;
        // the first frame's step is made at once, as a tween has begun before a reply of the same frame is read
        if (delay <= 0) Step(kind, tw, time <= 0 ? 0 : Time.deltaTime);
    }

    void Update()
    {
        for (int k = 0; k < tweens.Length; k++)
            if (tweens[k] != null) Step((Kind)k, tweens[k], Time.deltaTime);
    }

    void Step(Kind kind, Tween tw, float dt)
    {
        if (tw.delay > 0)
        {
            tw.delay -= dt;
            if (tw.delay > 0) return;
            dt = -tw.delay;
        }
        if (!tw.started)
        {
            tw.started = true;
            tw.from = Get(kind);
            if (kind == Kind.Rotate || kind == Kind.LocalRotate)
                tw.target = new Vector3(tw.from.x + tw.by.x, tw.from.y + tw.by.y, tw.from.z + tw.by.z);
        }
        tw.elapsed += dt;
        if (tw.time <= 0 || tw.elapsed >= tw.time)
        {
            Set(kind, tw.target);
            tweens[(int)kind] = null;
            return;
        }
        float e = iTween.Ease(tw.ease, tw.elapsed / tw.time);
        Set(kind, new Vector3(tw.from.x + (tw.target.x - tw.from.x) * e,
            tw.from.y + (tw.target.y - tw.from.y) * e,
            tw.from.z + (tw.target.z - tw.from.z) * e));
    }

    Vector3 Get(Kind kind)
    {
        switch (kind)
        {
            case Kind.Scale: return transform.localScale;
            case Kind.Move: return transform.position;
            case Kind.LocalMove: return transform.localPosition;
            case Kind.Rotate: return transform.eulerAngles;
            default: return transform.localEulerAngles;
        }
    }

    void Set(Kind kind, Vector3 v)
    {
        switch (kind)
        {
            case Kind.Scale: transform.localScale = v; break;
            case Kind.Move: transform.position = v; break;
            case Kind.LocalMove: transform.localPosition = v; break;
            case Kind.Rotate: transform.eulerAngles = v; break;
            default: transform.localEulerAngles = v; break;
        }
    }
}
