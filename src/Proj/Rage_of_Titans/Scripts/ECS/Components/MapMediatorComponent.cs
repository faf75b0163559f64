/*
 * Creates a map root GameObject at the origin with a MapView, then initialises and generates the
 * view. It routes map edits to the view and relays the view's callbacks to systemCallback.
 */
namespace rot.main.components
{
    using Artemis.Interface;
    using rot.main.view;
    using rot.utils;
    using UnityEngine;

    public class MapMediatorComponent : IComponent, ICallback
    {
        private MapView view;

        public MapMediatorComponent(
            int lenX, int lenZ,
            float offCenterX, float offCenterZ)
        {
            // Each call to Initialization builds another root object and replaces the view
            // reference.
            Initialization(lenX, lenZ, offCenterX, offCenterZ);
        }

        public ICallback systemCallback { get; set; }

        public void Initialization(
            int lenX, int lenZ,
            float offCenterX, float offCenterZ)
        {
            GameObject obj2 = new GameObject();
            obj2.transform.position = Vector3.zero;
            obj2.name = "maproot";
            this.view = obj2.AddComponent<MapView>();
            // Assigned before Initialization and Generate, so any callback the view raises during
            // them reaches this mediator.
            this.view.mediatorCallback = this;
            this.view.Initialization(lenX, lenZ, offCenterX, offCenterZ);
            this.view.Generate();
        }

        public void Callback(ActionType action, params object[] cookie)
        {
            // With no systemCallback set, the callback is dropped.
            if (systemCallback != null)
            {
                systemCallback.Callback(action, cookie);
            }
        }

        public void LoadMapModel(string modelAddress)
        {
            this.view.LoadMapModel(modelAddress);
        }

        public void AddMapObject(Vector3 pos, string objName, string subInfo = null)
        {
            // Names are matched exactly; anything other than RockCube or Obstacle is placed as a
            // decorator, with subInfo passed along.
            if (objName == "RockCube")
            {
                this.view.AddRockCube(pos);
            }
            else if (objName == "Obstacle")
            {
                this.view.AddObstacle(pos);
            }
            else
            {
                this.view.AddDecorator(pos, objName, subInfo);
            }
        }

        public void ClearMapCell(Vector3 pos)
        {
            this.view.Reset(pos);
        }
        public void Clear()
        {
            this.view.Clear();
        }
    }
}
