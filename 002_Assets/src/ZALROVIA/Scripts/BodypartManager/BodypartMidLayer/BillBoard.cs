using UnityEngine;

namespace IxteTra
{
    // 公告板面片的朝向方式
    public enum QUAD_MODE
    {
        QUAD_SIMPLE,
        QUAD_SINGLE,
        QUAD_AXIS,
    }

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
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_SIMPLE;
        }

        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }

    public partial class BillBoardSingle : BillBoard
    {
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_SINGLE;
        }

        private GameObject mBillBoardObj;
        private Transform mBillBoardParent;

        public override void UpdateBillBoard(Camera cam, Transform trans)
        {
        }
    }

    public partial class BillBoardAxis : BillBoard
    {
        public override QUAD_MODE GetQuadMode()
        {
            return QUAD_MODE.QUAD_AXIS;
        }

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
