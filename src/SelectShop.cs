/*
 * Keeps only the object at index visible and slides this RectTransform toward the matching button.
 * ChangeIndex hides every object before showing the chosen one. Update eases x toward the button
 * at rate deltaTime times 5 and snaps y to it.
 */
using UnityEngine;

public class SelectShop : MonoBehaviour
{
    public int index;
    public GameObject[] objs;
    public RectTransform[] buttons;
    RectTransform pos;
    // Start is called before the first frame update
    void Start()
    {
        objs[index].SetActive(true);
    }
    public void ChangeIndex(int x)
    {
        for (int i = 0; i < objs.Length; i++) { 
            objs[i].SetActive(false);
        }
        objs[x].SetActive(true);
        index = x;
    }
    private void Update()
    {
        GetComponent<RectTransform>().position = 
            new Vector3(Mathf.Lerp(GetComponent<RectTransform>().position.x,
            buttons[index].position.x, Time.deltaTime * 5)
            , buttons[index].position.y,
            GetComponent<RectTransform>().position.z);
    }
}
