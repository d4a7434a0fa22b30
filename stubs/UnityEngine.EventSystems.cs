// Stand-in for Unity's event system (namespace UnityEngine.EventSystems): the pointer handlers that
// on-screen controls implement. The host calls them when a player presses or releases a control.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}
