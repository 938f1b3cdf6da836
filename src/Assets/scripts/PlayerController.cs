using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerController : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
           
    }

    // Update is called once per frame
    void Update()
    {
        // 入力値を取得
        float inputX = Input.GetAxisRaw("Horizontal");
        float inputY = Input.GetAxisRaw("Vertical");

        // (input.x, input.y, 0) つまり (inputX, inputY) の大きさが 1 の方向ベクトルを生成
        Vector2 dir = new Vector2(inputX, inputY).normalized;

        Move(dir);
    }

    /// <summary>
    /// The Vector2 from Update converts to a Vector3 with z = 0.
    /// </summary>
    private void Move(Vector3 moveDirection) {
		// 移動速度
		float speed = 8;

		// 移動量
		var pos = transform.position;
		// 方向ベクトル × スピード
		pos += moveDirection * speed * Time.deltaTime;

		// 移動制限
		pos.x = Mathf.Clamp(pos.x, -10f, 10f);
		pos.y = Mathf.Clamp(pos.y, -5f, 7f);

		// 移動量を反映
		transform.position = pos;
	}

    /// <summary>
    /// This is the 3D trigger callback, so it needs 3D colliders. The layer must be named exactly
    /// "Enemy".
    /// </summary>
    void OnTriggerEnter(Collider col) {
        if (LayerMask.LayerToName(col.gameObject.layer) == "Enemy") {
			// やられる
			Destroy(gameObject);
			SceneManager.LoadScene("gameover");
		}
    }
}
