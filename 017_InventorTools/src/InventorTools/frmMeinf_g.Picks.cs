/*
 * Collects circular edges of the active Inventor model and hands them on through the form's shared
 * selectedEdges list, which ComponentSet highlights as edges are added. OnPickHoleClicked reads a
 * target size from one picked circular edge into OffsetNumeric, and OnApplyClicked uses that size
 * to pick faces and keep their matching circular edges. The enable and disable handlers then call
 * RunInsertion with true or false, clear the list and the highlights, and reset the pick radios to
 * BitmapResource14. The three tab handlers copy the selected tab's numeric value into the other
 * two, so LimitNumeric, SpacingNumeric and CountNumeric stay equal.
 */
namespace InventorTools
{


using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Inventor;

public partial class frmMeinfüg : System.Windows.Forms.Form
{
	private void OnApplyClicked(object sender, EventArgs e)
	{
		ObjectsEnumerator ets;
		// The pick runs only while SecondRadio is checked, and each later exit unchecks it again.
		if (!SecondRadio.Checked)
		{
			return;
		}

		// A size below 0.001 counts as no size chosen, so a message is shown and no pick starts.
		if (OffsetNumeric.Value < 0.001m)
		{
			DialogResult msgResult = MessageBox.Show(this, "Keine gültige Nabenöffnung gewählt.", Text, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
			SecondRadio.Checked = false;
			return;
		}

		// An earlier pick that is still running is ended, and the other pick radios are reset
		// before a new pick starts.
		if (selector.bStillSelecting)
		{
			selector.bStillSelecting = false;
			FeatureToggle.Apply(UploadHandler.Resolve(inventorApp));
			FirstRadio.Checked = false;
			FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
			FourthRadio.Checked = false;
			FourthRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
			ThirdRadio.Checked = false;
			ThirdRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		}

		// Edges kept from an earlier pick lose their highlight and go into the document's
		// SelectSet, so the new pick starts with an empty list.
		if (selectedEdges.Count > 0)
		{
			ComponentSet.ClearGraphics();
			SelectSet kobas = inventorApp.ActiveDocument.SelectSet;
			foreach (Inventor.EdgeProxy item in selectedEdges)
			{
				kobas.Select(item);
			}

			selectedEdges.Clear();
		}

		SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		optionsGroup.Enabled = false;
		ReportCheck.Enabled = false;
		NameTextBox.Text = "Zu perforier.Naben";
		selector = new Bohrungsfavoriten.cSelect();
		// Inventor's window is brought to the front for the interactive pick, and the selection
		// set toggle is turned off only for the DoSelection call.
		SetForegroundWindow(new IntPtr(inventorApp.MainFrameHWND));
		SelectionSetToggler.Apply(UploadHandler.Resolve(inventorApp), false);
		ets = selector.DoSelection(Bohrungsfavoriten.cSelect.SelectionContextEnum.TargetFace, inventorApp, false, "Zu perforier.Naben", TargetOccurrence);
		SelectionSetToggler.Apply(UploadHandler.Resolve(inventorApp), true);
		optionsGroup.Enabled = true;
		ReportCheck.Enabled = true;
		if (ets.Count == 0)
		{
			SecondRadio.Checked = false;
			return;
		}

		// Turns the entered size into the value compared with circle radii by dividing by 10 and
		// then by 2, so 8 gives 0.4.
		double holeDiameter = (double)OffsetNumeric.Value / 10.0 / 2.0;
		int counter = 0;
		Inventor.Transaction trans = null;
		// A transaction opens only when SkipTransactions is true, and if StartTransaction throws,
		// trans stays null and the edges are collected without one.
		if (SkipTransactions)
		{
			try
			{
				trans = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "ITMultiInsert Hole");
			}
			catch
			{
			}
		}

		foreach (object item in ets)
		{
			// An edge picked directly is kept without a size check and does not raise counter.
			if (item is Inventor.EdgeProxy)
			{
				Inventor.EdgeProxy edge = (Inventor.EdgeProxy)item;
				selectedEdges.Add(edge);
				ComponentSet.DrawEdgeArcs(edge);
			}

			if (item is Inventor.FaceProxy)
			{
				Inventor.FaceProxy face = (Inventor.FaceProxy)item;
				progressBar.Minimum = 0;
				progressBar.Maximum = face.Edges.Count;
				progressBar.Step = 1;
				progressBar.Value = 0;
				// The progress bar counts every edge of the face, and DoEvents lets it repaint
				// during long loops.
				foreach (object faceEdge in face.Edges)
				{
					var edge = (Inventor.EdgeProxy)faceEdge;
					if (edge.GeometryType == CurveTypeEnum.kCircleCurve)
					{
						Inventor.Circle circle = (Inventor.Circle)edge.Geometry;
						// A circle is kept when its radius is within 0.001 of the target: with a
						// target of 0.4, a radius of 0.4005 matches and 0.402 does not.
						if (Math.Abs(holeDiameter - circle.Radius) < 0.001)
						{
							counter++;
							selectedEdges.Add(edge);
							ComponentSet.DrawEdgeArcs(edge);
						}
					}

					progressBar.PerformStep();
					System.Windows.Forms.Application.DoEvents();
				}
			}
		}

		inventorApp.ActiveView.Update();
		progressBar.Value = 0;
		if (SkipTransactions)
		{
			if ((object)trans != null)
			{
				try
				{
					trans.End();
				}
				catch
				{
				}
			}
		}

		SecondRadio.Checked = false;
		// The image switches to BitmapResource15 only when at least one face edge matched, so
		// edges picked directly leave it at BitmapResource14.
		if (counter <= 0)
		{
			return;
		}

		SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource15;
	}

	private void OnPickHoleClicked(object sender, EventArgs e)
	{
		Inventor.Circle circle;
		selector = new Bohrungsfavoriten.cSelect();
		SetForegroundWindow(new IntPtr(inventorApp.MainFrameHWND));
		SelectionSetToggler.Apply(UploadHandler.Resolve(inventorApp), false);
		ObjectsEnumerator collection = selector.DoSelection(Bohrungsfavoriten.cSelect.SelectionContextEnum.HoleDiameter, inventorApp, true, "Lochdurchmesser wählen", TargetOccurrence);
		SelectionSetToggler.Apply(UploadHandler.Resolve(inventorApp), true);
		if (collection.Count == 0)
		{
			return;
		}

		// Inventor collections are 1-based, so index 1 is the first picked object.
		circle = (Inventor.Circle)((Inventor.EdgeProxy)collection[1]).Geometry;
		// Reverses the conversion in OnApplyClicked, so a radius of 0.4 gives 8.
		OffsetNumeric.Value = (decimal)circle.Radius * 20m;
	}

	/// <summary>
	/// Returns at most one edge per planar face and skips non-planar faces. Each added edge is a
	/// proxy created in oOber's context.
	/// </summary>
	private List<Inventor.EdgeProxy> CollectCircularEdges(Inventor.Faces faces, Inventor.ComponentOccurrence oOber)
	{
		object a = default;
		Inventor.EdgeProxy laufedge = default;
		List<Inventor.EdgeProxy> xkola = new List<Inventor.EdgeProxy>();
		double holeDiameter = (double)OffsetNumeric.Value / 10.0 / 2.0;
		foreach (Inventor.Face face in faces)
		{
			Inventor.Plane planob = face.Geometry as Inventor.Plane;
			if ((object)planob == null)
			{
				continue;
			}

			Inventor.Circle ba = null;
			Inventor.Circle ca = null;
			foreach (Inventor.Edge kante in face.Edges)
			{
				if (kante.Geometry is Inventor.Circle)
				{
					if ((object)ba == null)
					{
						ba = (Inventor.Circle)kante.Geometry;
					}
					else
					{
						ca = (Inventor.Circle)kante.Geometry;
					}

					// The smaller of the first circle and the latest circle is tested. For circles
					// of radius 0.6 and then 0.4 with a target of 0.4, the first edge fails and
					// the second edge is added.
					Inventor.Circle ak;
					if ((object)ca == null)
					{
						ak = ba;
					}
					else if (ba.Radius < ca.Radius)
					{
						ak = ba;
					}
					else
					{
						ak = ca;
					}

					if (Math.Abs(ak.Radius - holeDiameter) < 0.001)
					{
						// The proxy is made from the current edge kante, and break ends the scan
						// of this face.
						oOber.CreateGeometryProxy(kante, out a);
						laufedge = (Inventor.EdgeProxy)a;
						xkola.Add(laufedge);
						break;
					}
				}
			}
		}

		return xkola;
	}

	private void OnFirstTabSelected(object sender, EventArgs e)
	{
		var pg = OptionsTabs.SelectedTab;
		// Entering FirstTab makes LimitNumeric the source for the other two values.
		if ((object)pg == (object)FirstTab)
		{
			SpacingNumeric.Value = LimitNumeric.Value;
			CountNumeric.Value = LimitNumeric.Value;
		}
	}

	private void OnSecondTabSelected(object sender, EventArgs e)
	{
		var pg = OptionsTabs.SelectedTab;
		if ((object)pg == (object)SecondTab)
		{
			CountNumeric.Value = SpacingNumeric.Value;
			LimitNumeric.Value = SpacingNumeric.Value;
		}
	}

	private void OnThirdTabSelected(object sender, EventArgs e)
	{
		var pg = OptionsTabs.SelectedTab;
		if ((object)pg == (object)ThirdTab)
		{
			SpacingNumeric.Value = CountNumeric.Value;
			LimitNumeric.Value = CountNumeric.Value;
		}
	}

	private void OnEnableSelectionClicked(object sender, EventArgs e)
	{
		// Without an occurrence or collected edges there is nothing to act on.
		if ((object)CurrentOccurrence == null)
		{
			return;
		}

		if (selectedEdges.Count == 0)
		{
			return;
		}

		Inventor.Transaction trans = null;
		// The RunInsertion call and the later clearing of the list and graphics each get their own
		// transaction when ShouldRecord is true, and a failed start leaves its step without one.
		if (ShouldRecord)
		{
			try
			{
				trans = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "ITMultiInsert Enable");
			}
			catch
			{
			}
		}

		RunInsertion(true);
		if (ShouldRecord)
		{
			if ((object)trans != null)
			{
				try
				{
					trans.End();
				}
				catch
				{
				}
			}
		}

		Inventor.Transaction clearTrans = null;
		if (ShouldRecord)
		{
			try
			{
				clearTrans = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "ITMultiInsert Enable");
			}
			catch
			{
			}
		}

		selectedEdges.Clear();
		ComponentSet.ClearGraphics();
		if (ShouldRecord)
		{
			if ((object)clearTrans != null)
			{
				try
				{
					clearTrans.End();
				}
				catch
				{
				}
			}
		}

		// FourthRadio is not reset here, unlike in OnApplyClicked.
		FirstRadio.Checked = false;
		FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		SecondRadio.Checked = false;
		SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		ThirdRadio.Checked = false;
		ThirdRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
	}

	private void OnDisableSelectionClicked(object sender, EventArgs e)
	{
		if ((object)CurrentOccurrence == null)
		{
			return;
		}

		if (selectedEdges.Count == 0)
		{
			return;
		}

		Inventor.Transaction trans = null;
		if (ShouldRecord)
		{
			try
			{
				trans = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "ITMultiInsert Disable");
			}
			catch
			{
			}
		}

		// Same steps as the enable handler, except that RunInsertion gets false.
		RunInsertion(false);
		if (ShouldRecord)
		{
			if ((object)trans != null)
			{
				try
				{
					trans.End();
				}
				catch
				{
				}
			}
		}

		Inventor.Transaction clearTrans = null;
		if (ShouldRecord)
		{
			try
			{
				clearTrans = inventorApp.TransactionManager.StartTransaction(inventorApp.ActiveDocument, "ITMultiInsert Disable");
			}
			catch
			{
			}
		}

		selectedEdges.Clear();
		ComponentSet.ClearGraphics();
		if (ShouldRecord)
		{
			if ((object)clearTrans != null)
			{
				try
				{
					clearTrans.End();
				}
				catch
				{
				}
			}
		}

		FirstRadio.Checked = false;
		FirstRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		SecondRadio.Checked = false;
		SecondRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
		ThirdRadio.Checked = false;
		ThirdRadio.Image = ITMultiInsert.Properties.Resources.BitmapResource14;
	}
}

}
