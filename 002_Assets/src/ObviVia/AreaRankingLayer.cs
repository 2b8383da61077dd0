/*
 * Rebuilds a scrollable area ranking list from rankDesc: it clears the grid, creates one item per
 * entry of rankDesc["record"], then sizes and positions the grid content so it fits the scroll
 * view. friendRankPress hands control back to PrepareLayer to switch to the friend ranking.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ObviVia
{
    public class AreaRankingLayer : MonoBehaviour
    {
        public GameObject prepareLayer;
        public GameObject objRankItem;
        public GameObject scrollGrid;
        public GameObject scroll;

        public void friendRankPress()
        {
            prepareLayer.GetComponent<PrepareLayer>().changeFriendRank();
        }

        public void setupWithRank(ValueMap rankDesc)
        {
            // DestroyImmediate is needed here because Destroy only takes effect at the end of the
            // frame, so childCount would never drop and this loop would not finish.
            while (scrollGrid.transform.childCount != 0)
            {
                DestroyImmediate(scrollGrid.transform.GetChild(0).gameObject);
            }
            PVEMode mode = (PVEMode)MonoSingleton<PVEManager>.getInstance().getCurrentStageMode();
            ValueVector rankVec = rankDesc["record"].AsValueVector();
            for (int i = 0; i < rankVec.Count; i++)
            {
                GameObject itemObj = GameObject.Instantiate(objRankItem);
                itemObj.name = "Item" + i.ToString();
                itemObj.transform.SetParent(scrollGrid.transform, false);
                int rank = i;
                // Rows 0 to 9 show their index as the rank, and every later row shows
                // rankDesc["ranking"] instead; with 11 records, row 10 takes that value.
                if (rank >= 10)
                {
                    rank = rankDesc["ranking"].AsInt();
                }
                itemObj.GetComponent<PVERankItem>().setupWithRank(rank, rankVec[i].AsValueMap(), mode);
            }

            float cellWidth = scrollGrid.GetComponent<GridLayoutGroup>().cellSize.x;
            float cellHeight = scrollGrid.GetComponent<GridLayoutGroup>().cellSize.y;
            float ySpace = scrollGrid.GetComponent<GridLayoutGroup>().spacing.y;
            // Height is n cells plus n-1 gaps, so 3 rows of 100 with spacing 10 give 320.
            Vector2 contentSize = new Vector2(cellWidth, (rankVec.Count - 1) * ySpace + rankVec.Count * cellHeight);
            scrollGrid.GetComponent<RectTransform>().sizeDelta = contentSize;
            // rearrange content position
            Vector2 scrollSize = scroll.GetComponent<RectTransform>().sizeDelta;
            Vector3 scrollGridPosition = scrollGrid.GetComponent<RectTransform>().localPosition;
            scrollGridPosition.y = (scrollSize.y - contentSize.y) * 0.5f;
            if (scrollGridPosition.y > 0)
            {
                scrollGridPosition.y = 0;
                scrollGrid.GetComponent<RectTransform>().sizeDelta = scrollSize;
            }
            scrollGrid.GetComponent<RectTransform>().localPosition = scrollGridPosition;
        }
    }
}
