using drataTo.Utils.Core;
using rot.main.datamanager;
using strange.extensions.mediation.impl;
using System.Collections;
using System.Collections.Generic;
using strange.extensions.signal.impl;
using UnityEngine;

public class DevilPiecePopup : BasePopup, Observer<UserCollectData>
{
    public GameObject btn_close;
    public GameObject btn_acquired;
    public UITexture texture_devil;
    public MeshFilter meshFilter;
    public MeshRenderer meshRenderer;

    private DevilPieceInventoryView inventory;

    private int towerID = 0;

    private readonly int WIDTH = 438;
    private readonly int HEIGHT = 438;

    private readonly Color HIDE_PIECE_COLOR = Color.black;
    private readonly Color SHOW_PIECE_COLOR = new Color(255, 255, 255, 0);

    private readonly string DEVIL_TEXTURE_PATH = "GUITextures/DevilIcon/devil_";

    /* Khởi tạo các thành phần
     */
    protected override void Awake()
    {
        base.Awake();
        inventory = GetComponentInChildren<DevilPieceInventoryView>();

        // The mesh is built here once and rebuilt on every SetPieceColor, so each Show starts from
        // all-hidden pieces.
        meshFilter.mesh = CreateMesh();

        Service.Get<UserCollectData>().AddObserver(this, UpdateType.COLLECT_SHARD.GetHashCode());

        UIEventListener.Get(btn_close).onClick += Hide;
        UIEventListener.Get(btn_acquired).onClick += DevilAcquired;

    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Service.Get<UserCollectData>().RemoveObserver(this);
    }
    /* Show
    * 1. towerID là id của tháp cần show
    * 2. Hiển thị giao diện cho những mảnh quỷ đã thu thập trong tháp tương ứng
    * 3. Hiển thị texture của tháp quỷ
    */
    public void Show(int towerID)
    {
        NGUITools.SetActive(this.gameObject, true);

        // The icon is reloaded only when the tower changes; reopening the same tower keeps the
        // current texture.
        if (towerID != this.towerID)
        {
            Texture texture = Service.Get<RotTextureTools>().GetDevilIcon(towerID);
            this.texture_devil.mainTexture = texture;

            this.towerID = towerID;
        }
        // show inventories
        ShowInventoryParameter showInvenParams = new ShowInventoryParameter
            (
                inventory,
                CollectType.SHARD,
                InventoryType.DEVIL_PIECE,
                new GetShardCollectRule(this.towerID)
            );
        Service.Get<SignalManager>().showInventoryPopupSignal.Dispatch(showInvenParams);

        SetPieceColor();

        StartCoroutine(Delay());
    }

    /// <summary>
    /// The panel's startingRenderQueue is read two frames after activation, and the mesh is placed
    /// 2 queues above it so it is ordered relative to that panel.
    /// </summary>
    private IEnumerator Delay()
    {
        yield return null;
        yield return null;
        UIPanel panel = GetComponent<UIPanel>();
        meshRenderer.material.renderQueue = panel.startingRenderQueue + 2;
    }
    /*  Hide
     * 1. ẩn popup hiển thị các mảnh quỷ
     *          
     */
    private void Hide(GameObject o)
    {
        NGUITools.SetActive(this.gameObject, false);

        Service.Get<SignalManager>().reShowMovePartcleLoopOnPathSignal.Dispatch();
    }

    /* Hiển thị các mảnh quỷ đã thu thập (các mảnh chưa thu thập giữ màu đen)
     */
    private void SetPieceColor()
    {
        List<ShardCollectData> shardCollects = Service.Get<UserCollectData>().GetShardCollectDataWithTower(towerID);

        // Rebuilding resets every vertex to HIDE_PIECE_COLOR, so a piece whose quantity dropped to
        // zero turns black again.
        meshFilter.mesh = CreateMesh();

        for (int i = 0; i < shardCollects.Count; i++)
        {
            ShardCollectData shard = shardCollects[i];
            int quantitiesInBag = shard.quantities;
            if (quantitiesInBag > 0)
            {
                string collectID = shard.collectID.ToString();
                // The piece number is the last two digits of collectID, 1-based: an ID ending in
                // 07 gives piece 6, which is row 1, column 1. It needs at least two digits, and
                // only 01 to 25 fit the 5x5 grid.
                string last2Numbers = collectID.Substring(collectID.Length - 2);
                int index = int.Parse(last2Numbers);

                SetColor(index - 1);
            }
        }
    }

    /*  CreateMesh
     * Lưới 5x5 ô vuông, mỗi ô có 4 đỉnh riêng (10x10 đỉnh),
     * mặc định tất cả các đỉnh có màu HIDE_PIECE_COLOR
     */
    private Mesh CreateMesh()
    {
        Mesh mesh = new Mesh();
        // Each of the 25 cells has its own four vertices (100 in all), so colouring one cell never
        // bleeds into its neighbours. 150 indices are 25 cells times 2 triangles times 3.
        Vector3[] vertices = new Vector3[100];
        Vector2[] uv = new Vector2[100];
        Color[] colors = new Color[100];
        int[] triangles = new int[150];

        for (int i = 0; i < 10; i++)
        {
            for (int j = 0; j < 10; j++)
            {
                // (j + 1) / 2 maps 0..9 to 0,1,1,2,2,3,3,4,4,5, so vertex columns 3 and 4 both sit
                // at x = 2 and neighbouring cells share an edge position but not a vertex.
                int x = (j + 1) / 2;
                int y = (i + 1) / 2;
                Vector3 currentPoint = new Vector3(x / 5.0f * WIDTH, y / 5.0f * HEIGHT);
                vertices[i * 10 + j] = currentPoint;
                uv[i * 10 + j] = new Vector2(x / 5.0f, y / 5.0f);
                colors[i * 10 + j] = HIDE_PIECE_COLOR;
            }
        }

        for (int j = 0; j < 25; j++)
        {
            int y = j / 5;
            int x = j % 5;

            int i = j * 6;
            // hai tam giác tương ứng với 1 vuông
            triangles[i] = (y * 2) * 10 + x * 2;
            triangles[i + 1] = (y * 2) * 10 + x * 2 + 1;
            triangles[i + 2] = (y * 2 + 1) * 10 + x * 2 + 1;

            triangles[i + 3] = (y * 2 + 1) * 10 + x * 2 + 1;
            triangles[i + 4] = (y * 2 + 1) * 10 + x * 2;
            triangles[i + 5] = (y * 2) * 10 + x * 2;
        }
        mesh.vertices = vertices;
        mesh.uv = uv;
        mesh.triangles = triangles;
        mesh.colors = colors;
        return mesh;
    }
    /* SetColor đổi màu 4 đỉnh của ô vuông tương ứng với mảnh quỷ
     * từ màu đen sang SHOW_PIECE_COLOR để hiển thị mảnh quỷ
     */
    private void SetColor(int piece)
    {
        // This indexing must match the triangle layout in CreateMesh.
        int y = piece / 5;   // 5 ô trên 1 dòng
        int x = piece % 5;   // cột của ô

        // 4 đỉnh của ô vuông
        int index_x1y1 = (y * 2) * 10 + x * 2;
        int index_x2y1 = (y * 2) * 10 + x * 2 + 1;
        int index_x2y2 = (y * 2 + 1) * 10 + x * 2 + 1;
        int index_x1y2 = (y * 2 + 1) * 10 + x * 2;

        MeshFilter meshFilter = GetComponentInChildren<MeshFilter>();

        // Mesh.colors returns a copy, so the changed array has to be assigned back.
        Color[] colors = meshFilter.mesh.colors;
        colors[index_x1y1] = SHOW_PIECE_COLOR;
        colors[index_x2y1] = SHOW_PIECE_COLOR;
        colors[index_x2y2] = SHOW_PIECE_COLOR;
        colors[index_x1y2] = SHOW_PIECE_COLOR;
        meshFilter.mesh.colors = colors;
    }

    private void Update()
    {
    }

    public void UpdateObserver(UserCollectData subcriber, int type)
    {
        // Updates are skipped while hidden or before any tower was shown; Show recolours anyway.
        if (NGUITools.GetActive(this.gameObject) && towerID != 0)
        {
            SetPieceColor();
        }
    }

    private void DevilAcquired(GameObject o)
    {
        List<ShardCollectData> shardCollects = Service.Get<UserCollectData>().GetShardCollectDataWithTower(towerID);
        // This counts distinct pieces with quantity above zero, not total quantity, so duplicates
        // of one piece count once.
        int collectedShardSet = 0;
        for (int i = 0; i < shardCollects.Count; i++)
        {
            ShardCollectData shard = shardCollects[i];
            int quantitiesInBag = shard.quantities;
            if (quantitiesInBag > 0)
            {
                collectedShardSet++;
            }
        }

        // Nếu đủ 25 mảnh => gọi server
        if(collectedShardSet == 25)
        {
            Service.Get<SignalManager>().sendDevilAcquiredRequest.Dispatch(this.towerID);
        }

        // Nếu chưa đủ 25 mảnh => hiện popup báo lỗi
        else
        {
            Service.Get<SignalManager>().showErrorPopupSignal.Dispatch(new ErrorPopupParameter(LocalizationText.NOT_ENOUGH_SHARD, LocalizationText.OK_UPCASE));
        }
    }
}
