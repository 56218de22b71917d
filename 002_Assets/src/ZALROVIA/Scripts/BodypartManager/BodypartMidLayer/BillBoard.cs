using UnityEngine;

namespace IxteTra
{
    public abstract class BillBoard
    {
        protected float mWidth;
        protected float mHeight;
        protected Mesh mMesh;

        public abstract QUAD_MODE GetQuadMode();
        public abstract void UpdateBillBoard(Camera cam, Transform trans);

        public virtual void Initialize(float w, float h)
        {
        }

        public virtual void Release()
        {
        }
    }

    public partial class BillBoardSimple : BillBoard
    {
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }

    public partial class BillBoardSingle : BillBoard
    {
        private GameObject mBillBoardObj;
        private Transform mBillBoardParent;

        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }

    public partial class BillBoardAxis : BillBoard
    {
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }

    public class BillBoardDecal : BillBoardSimple
    {
        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }
}
