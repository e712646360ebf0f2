using UnityEngine;

public class ShaderManager : MonoBehaviour {

    /// <summary>
    /// 黑白效果强度
    /// </summary>
	public float grayScaleAmount;
    /// <summary>
    /// 黑白效果材质
    /// </summary>
	public Material Desaturate;

    private GameObject DeadOBJ;

    private void Awake()
    {
        // Registered in Awake so other objects can reach it before Start runs.
        TipManager.SetShaderManager(this);
    }

    // Use this for initialization
    void Start () {
        DeadOBJ = transform.Find("Desaturate").gameObject;
        DeadOBJ.SetActive(false);
        // The material asset is shared, so values set on it affect every object using it.
        Desaturate.SetInt("_IosSwitch",0);
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Keeps the strength within 0..1 each frame; OpenShaderBlack applies whatever value is
        // current.
        grayScaleAmount = Mathf.Clamp(grayScaleAmount, 0f, 1f);
    }

    /// <summary>
    /// 开启黑白效果
    /// </summary>
    public void OpenShaderBlack()
    {
        DeadOBJ.SetActive(true);
        Desaturate.SetFloat("_LuminosityAmount", grayScaleAmount);
    }

    /// <summary>
    /// 关闭黑白效果
    /// </summary>
    public void CloseShaderBlack()
    {
        Desaturate.SetFloat("_LuminosityAmount", 0);
        // Reset here too, so the next open starts at 0 unless the value is raised again.
        grayScaleAmount = 0;
        DeadOBJ.SetActive(false);
    }
}
