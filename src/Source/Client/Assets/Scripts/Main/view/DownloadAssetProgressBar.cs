using strange.extensions.mediation.impl;

namespace rot.main.view
{
	// The bar of the sign-in screen that counts the configs and assets downloaded: how many of how many, as a bar and a
	// percentage.
	public class DownloadAssetProgressBar : View
	{
		public UIProgressBar progressBar;
		public UILabel lb_progress;

		private int total;
		private int done;

		public void Init(int total)
		{
			this.total = total;
			done = 0;
			NGUITools.SetActive(gameObject, true);
			UpdateView();
		}

		public void AddOne()
		{
			if (total <= 0 || done < total)
			{
				done++;
			}
			UpdateView();
		}

		public void Finish()
		{
			done = total;
			UpdateView();
		}

		public void Hide()
		{
			NGUITools.SetActive(gameObject, false);
		}

		private void UpdateView()
		{
			float value = total > 0 ? (float)done / total : 0f;
			progressBar.value = value;
			lb_progress.text = (int)(value * 100) + "%";
		}
	}
}
