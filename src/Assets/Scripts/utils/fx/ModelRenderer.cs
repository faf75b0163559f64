using UnityEngine;

// The widget of a popup that shows a 3D model: the models Utils.LoadModelReview loads stand where it stands.
public class ModelRenderer : MonoBehaviour
{
}
