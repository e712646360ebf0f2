/*
 * A debug overlay that switches panels and inspects what the mouse points at. Space shows
 * helpPancel and hides Zhashi, and P does the reverse. While isHlpe is set, each GUI event turns
 * on the game manager's debug mode and raycasts from the mouse through the main camera, then draws
 * the hit object's name, position, rotation, scale, material and mesh names as a large label near
 * the top left. When isHlpe is clear, debug mode is turned off instead. TipManager.GameManager
 * must be registered before the first GUI event, or these calls throw.
 */
using UnityEngine;

public class TestManager : MonoBehaviour {

    public bool isHlpe;

    public GameObject helpPancel;

    public GameObject Zhashi;

    void OnGUI()
    {
        // OnGUI runs once per GUI event, often several times a frame, so the panel switching, the
        // DeBug call and the label all repeat for every event.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            helpPancel.SetActive(true);
            Zhashi.SetActive(false);
        }
        else if (Input.GetKeyDown(KeyCode.P)) {
            helpPancel.SetActive(false);
            Zhashi.SetActive(true);
        }

        if (isHlpe)
        {
            // DeBug(true) is sent on every GUI event while isHlpe holds, not just when the flag
            // changes.
            TipManager.GameManager.DeBug(true);
            Ray ray_ = Camera.main.ScreenPointToRay(Input.mousePosition);

            RaycastHit hit_;
            // If the ray hits nothing, no label is drawn for that event.
            if (Physics.Raycast(ray_, out hit_))
            {
                // The ball is reported without a MeshCollider lookup, so it reads "NULL" in blue;
                // every other hit is shown in red, with "NULL" where it has no MeshCollider, and
                // must carry a MeshRenderer and MeshFilter, or the lookups throw.
                if (hit_.collider.gameObject.name.Equals("ball"))
                {
                    // Position and scale are local, but the rotation is rebuilt from eulerAngles,
                    // so it shows the world rotation in degrees.
                    string message_ = "name:" + hit_.collider.gameObject.name + "\ntransfrom:" + hit_.collider.gameObject.transform.localPosition
                  + "\nroation:" + new Vector3(hit_.collider.gameObject.transform.eulerAngles.x, hit_.collider.gameObject.transform.eulerAngles.y, hit_.collider.gameObject.transform.eulerAngles.z)
                  + "\nscale:" + hit_.collider.gameObject.transform.localScale + "\nmaterial:" + hit_.collider.gameObject.GetComponent<MeshRenderer>().material.name
                  + "\nMeshCollider:  NULL" + "\nFilter:" + hit_.collider.gameObject.GetComponent<MeshFilter>().mesh.name;
                    // A new style is built on each event, so colour and size changes here take
                    // effect at once.
                    GUIStyle styleTest_ = new GUIStyle();
                    styleTest_.normal.background = null;    //设置背景填充  
                    styleTest_.normal.textColor = new Color(0, 0, 1);   //设置字体颜色  
                    styleTest_.fontSize = 60;       //字体大小  
                    GUI.Label(new Rect(20, 100, 200, 200), message_, styleTest_);
                }
                else {
                    // GetComponent<MeshCollider>() is called twice, once for the null check and
                    // once to read sharedMesh.name.
                    string message_ = "name:" + hit_.collider.gameObject.name + "\ntransfrom:" + hit_.collider.gameObject.transform.localPosition
                   + "\nroation:" + new Vector3(hit_.collider.gameObject.transform.eulerAngles.x, hit_.collider.gameObject.transform.eulerAngles.y, hit_.collider.gameObject.transform.eulerAngles.z)
                   + "\nscale:" + hit_.collider.gameObject.transform.localScale + "\nmaterial:" + hit_.collider.gameObject.GetComponent<MeshRenderer>().material.name
                  + "\nMeshCollider:" + (hit_.collider.gameObject.GetComponent<MeshCollider>() != null ? hit_.collider.gameObject.GetComponent<MeshCollider>().sharedMesh.name : "NULL")
                  + "\nFilter:" + hit_.collider.gameObject.GetComponent<MeshFilter>().mesh.name;
                    GUIStyle styleTest_ = new GUIStyle();
                    styleTest_.normal.background = null;    //设置背景填充  
                    styleTest_.normal.textColor = new Color(1, 0, 0);   //设置字体颜色  
                    styleTest_.fontSize = 60;       //字体大小  
                    GUI.Label(new Rect(20, 100, 200, 200), message_, styleTest_);
                }
            }
        }
        else {
            TipManager.GameManager.DeBug(false);
        }
    }
}
