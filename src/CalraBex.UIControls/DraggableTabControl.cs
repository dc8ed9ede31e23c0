/*
 * A TabControl whose tabs can be reordered by dragging. A button press sets isMouseDown, and the
 * first mouse move over a tab while it is set clears the flag and starts DoDragDrop with that
 * TabPage as the data. OnDragOver then moves the dragged page to the index of the tab under the
 * pointer and selects it. The reordering happens during drag-over, not at drop. It depends on
 * AllowDrop, which the constructor turns on.
 */
using System;
using System.Collections.Generic;

namespace CalraBex.UIControls {
    using System.Drawing;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Data;
    using System.Drawing.Design;

    [ToolboxBitmap(typeof(TabFormControl), "DraggableTabControl.DraggableTabControl.bmp")]
    [ToolboxItem(true)]
    public class DraggableTabControl : TabControl {
        /// <summary>
        /// 파괴자 구현.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region 컴포넌트 디자이너에서 생성한 코드입니다.
        /// <summary>
        /// InitializeComponent 메서드
        /// </summary>
        /// <remarks>
        /// 주의 : 이 메서드의 내용을 코드 편집기로 수정하지 마십시오.
        /// </remarks>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
        private System.ComponentModel.IContainer components = null;
        private bool isMouseDown = false;

        public DraggableTabControl() {
            InitializeComponent();
            // Without AllowDrop the control gets no drag events, so OnDragOver would never run.
            this.AllowDrop = true;
        }

        protected override void OnDragOver(DragEventArgs e) {
            base.OnDragOver(e);
            if (TabCount <= 0) {
                return;
            }
            // 드래그한 탭페이지가 놓인 좌표에 탭이 존재하는지 확인함.
            Point tabPt = new Point(e.X, e.Y);
            // DragEventArgs carries screen coordinates while GetTabRect works in client
            // coordinates; OnMouseMove needs no conversion because MouseEventArgs are already
            // client-relative.
            tabPt = this.PointToClient(tabPt);
            TabPage page = GetTabPageByTab(tabPt);
            // 좌표에 탭이 존재한다면.
            if (page != null) {
                // 드래그 앤 드롭한 Object가 탭페이지인지 확인함.
                if (e.Data.GetDataPresent(typeof(TabPage))) {
                    // Move Effect
                    e.Effect = DragDropEffects.Move;
                    TabPage dPage = (TabPage) e.Data.GetData(typeof(TabPage));

                    int dIndex = this.FindIndex(dPage);
                    int hIndex = this.FindIndex(page);

                    // 같은 객체에 떨어진 경우는 처리하지 않음.
                    if (dIndex != hIndex) {
                        // Example: with pages A,B,C,D and A (index 0) dragged over C (index 2),
                        // the list without A is B,C,D, and inserting A at 2 gives B,C,A,D.
                        ArrayList tabPages = new ArrayList();
                        // 교체
                        for (int i = 0; i < TabPages.Count; i++) {
                            if (i != dIndex) {
                                tabPages.Add(TabPages[i]);
                            }
                        }
                        // After the move dPage sits at hIndex, so while the pointer stays on its
                        // tab the dIndex != hIndex check stops further reordering.
                        tabPages.Insert(hIndex, dPage);

                        // The collection is rebuilt in the new order, and selecting dPage
                        // afterwards keeps the dragged page showing.
                        this.TabPages.Clear();
                        this.TabPages.AddRange( (TabPage[]) tabPages.ToArray(typeof(TabPage)));
                        this.SelectedTab = dPage;
                    }
                }
            } else {// Does not Effect
                // Over the page body or empty strip area the drop is refused.
                e.Effect = DragDropEffects.None;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e) {
            base.OnMouseDown(e);
            // Any mouse button sets the flag, not only the left one.
            isMouseDown = true;
        }

        protected override void OnMouseUp(MouseEventArgs e) {
            base.OnMouseUp(e);
            isMouseDown = false;
        }

        protected override void OnMouseMove(MouseEventArgs e) {
            base.OnMouseMove(e);
            if (isMouseDown) {
                Point tabPt = new Point(e.X, e.Y);
                TabPage page = GetTabPageByTab(tabPt);

                if (page != null) {
                    // The flag is cleared before DoDragDrop so that later mouse moves do not start
                    // a second drag.
                    isMouseDown = false;
                    this.DoDragDrop(page, DragDropEffects.Move);
                }
            }
        }

        #region Utility 함수.

        /// <summary>
        /// 좌표상에 존재하는 탭페이지 반환.
        /// </summary>
        /// <param name="pt">Client 좌표</param>
        /// <returns></returns>
        private TabPage GetTabPageByTab(Point pt) {
            // Returns the first tab whose rectangle contains pt, or null; pt must be in client
            // coordinates.
            TabPage ret = null;

            for (int i = 0; i < TabPages.Count; i++) {
                Rectangle rect = GetTabRect(i);

                if (rect.Contains(pt)) {
                    ret = TabPages[i];
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// 페이지의 인덱스 반환.
        /// </summary>
        private int FindIndex(TabPage page) {
            // Pages are matched by reference, and -1 means the page is not in this control.
            for (int i = 0; i < TabPages.Count; i++) {
                if (TabPages[i] == page) {
                    return i;
                }
            }
            return -1;
        }
        #endregion
    }
}
