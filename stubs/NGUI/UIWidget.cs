// Stand-in for the NGUI UI plug-in: a placeholder until its widgets are written.
public class UIWidget : UnityEngine.Object { }
