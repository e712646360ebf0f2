using UnityEngine;
using UnityEngine.UI;

public class TestMapConfig : MonoBehaviour {
    
    /// <summary>
    /// 输入框 地图(隐藏)
    /// </summary>
    private InputField Mapnum;
    /// <summary>
    /// 输入框  小关卡(隐藏)
    /// </summary>
    private InputField Gradenum;
    /// <summary>
    /// 保存按钮
    /// </summary>
    private Button SaveBtn;
    /// <summary>
    /// 切换过场动画
    /// </summary>
    private Toggle toggle;

    /// <summary>
    /// ID Title
    /// </summary>
    private Text id;

    /// <summary>
    /// Children named Map_Input, Grade_Input, Save and id must exist, or Awake throws.
    /// </summary>
    private void Awake()
    {

        Mapnum = transform.Find("Map_Input").GetComponent<InputField>();
        Gradenum = transform.Find("Grade_Input").GetComponent<InputField>();
        SaveBtn = transform.Find("Save").GetComponent<Button>();
        SaveBtn.onClick.AddListener(SaveBtnOnClik);
        id = transform.Find("id").GetComponent<Text>();
        // Title stays hidden until OnClikOpenTestBtn opens the panel.
        id.gameObject.SetActive(false);
    }
    
    /// <summary>
    /// 按钮点击事件
    /// </summary>
    public void OnClikOpenTestBtn()
    {
        gameObject.SetActive(true);
        id.gameObject.SetActive(true);
        // Example: Map 3 and grade 5 give "第3 章||第5关".
        id.text = "第" + TipManager.GameManager.Map + " 章" + "||第" + TipManager.GameManager.grade + "关";
        // Writes InputField.text, which the field shows and keeps when it is focused, and
        // SaveBtnOnClik reads it back.
        Mapnum.text = TipManager.GameManager.Map.ToString();
        Gradenum.text=TipManager.GameManager.grade.ToString();
    }

    /// <summary>
    /// 测试按钮保存
    /// </summary>
    private void SaveBtnOnClik()
    {
        // int.Parse throws on empty or non-numeric text, so both fields need digits.
        int map = int.Parse(Mapnum.text);
        int grade = int.Parse(Gradenum.text);
        TipManager.GameManager.Map_Grade_Config_Test(map, grade);
    }
}
