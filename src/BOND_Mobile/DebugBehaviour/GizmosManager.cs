/*
 * Keeps a static GizmosManager and a public list of GizmosRequest records, each describing one
 * debug shape: its kind, how long it lasts, one or two world-view positions, a radius and offset,
 * an optional tracked entity and a color. Instance hands back the stored manager, constructing one
 * if none is set yet. Start replaces that with the scene component and a fresh empty list.
 */
using UnityEngine;
using System.Collections.Generic;
using rot.utils;
using rot.main.components;
using Telriro.Common.Pooling;

public class GizmosManager : MonoBehaviour
{
    // singleton
    private static GizmosManager _instance;

    // field
    public List<GizmosRequest> requestList;

    public GizmosManager()
    {
        requestList = new List<GizmosRequest>();
    }

    // properties
    public static GizmosManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new GizmosManager();
            }
            return _instance;
        }
    }

    void Start()
    {
        _instance = this;
        // Start overwrites whatever Instance built earlier, so once the component has started,
        // callers share this component's list.
        requestList = new List<GizmosRequest>();
    }

    public GizmosRequest AddRequest(float duration, Vector3 absolutePosWorldView, float radius, Vector3 offset, Artemis.Entity track = null,
        Color color = default(Color))
    {
        return null;
    }
    public void AddRequest(float duration, Vector3 absolutePosWorldView, Vector3 dir, float length, float radius,
        Artemis.Entity track = null)
    {
    }
    public void AddRequest(float duration, List<CellPos> path, Vector3 worldviewDifference)
    {
    }
}
public class GizmosRequest
{
    // field
    public GizmosRequestType type;
    public float duration;
    public Vector3 absolutePosWorldView;
    public Vector3 absolutePosWorldView2;
    public float radius;
    public Artemis.Entity track;
    public Vector3 offset;
    public bool hasTrack;
    public Color color;

    public GizmosRequest(GizmosRequestType gizmosType, float duration, Vector3 absolutePosWorldView,
        float radius, Vector3 offset, Artemis.Entity track, Color color)
    {
        this.type = gizmosType;
        this.duration = duration;
        this.absolutePosWorldView = absolutePosWorldView;
        this.radius = radius;
        this.track = track;
        this.offset = offset;
        // A color equal to default(Color) is stored as Color.white; any other color is kept as
        // given.
        this.color = (color == default(Color)) ? Color.white : color;
        // hasTrack is true exactly when a track entity was passed in.
        hasTrack = (track == null) ? false : true;
    }

    /// <summary>
    /// Two-point form: the ends go into absolutePosWorldView and absolutePosWorldView2 and the
    /// color is stored unchanged, with no swap to white. Radius, offset, track and hasTrack keep
    /// their default values.
    /// </summary>
    public GizmosRequest(GizmosRequestType gizmosType, float duration, Vector3 end1_worldview, Vector3 end2_worldview, Color color)
    {
        this.type = gizmosType;
        this.duration = duration;
        this.absolutePosWorldView = end1_worldview;
        this.absolutePosWorldView2 = end2_worldview;
        this.color = color;
    }
}
