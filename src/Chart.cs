/*
 * Holds one complete HTML page that draws a Chart.js chart of byte values and returns it unchanged
 * to whoever displays it. In the page, a toolbar writes straight into the chart's options, and a
 * canvas holds one chart with two datasets: byte data on the left y axis and red trigger points on
 * the right y1 axis. The first dataset holds the page's cdata array itself, so values pushed into
 * cdata appear after chart.update(). The mouse wheel and pinch zoom both axes, panning needs Ctrl
 * held, and x cannot be zoomed or panned past its original bounds. All chart libraries load from
 * public CDNs, so the page needs network access to draw anything.
 */
using System;

namespace LanraTo
{
    public static partial class Chart
    {
		/// <summary>
		/// Every "" in this verbatim string becomes a single quote mark in the page. The head
		/// scripts load before the body script, which registers the data-label plugin and builds
		/// the global chart constant that the toolbar's inline handlers use. With 120 points in the
		/// first dataset and 10 in the first range box, x.max becomes 130; the second box sets
		/// x.min. The Type list switches both datasets at once. ToggleLock starts from y at 0..200,
		/// so the first click locks y and y1 to 0..255 and shows Locked; the next click clears only
		/// y to automatic scaling, leaving y1 at 0..255.
		/// </summary>
		private static string ct = @"<!doctype html>
<html>

<head>

	<meta charset=""UTF-8"" />
	<meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
	<meta http-equiv=""cache-control"" content=""max-age=0"" />
	<meta http-equiv=""cache-control"" content=""no-cache"" />
	<meta http-equiv=""expires"" content=""0"" />
	<meta http-equiv=""expires"" content=""Tue, 01 Jan 1980 1:00:00 GMT"" />
	<meta http-equiv=""pragma"" content=""no-cache"" />
	<script src=""https://cdnjs.cloudflare.com/ajax/libs/Chart.js/3.9.1/chart.min.js""
		integrity=""sha512-ElRFoEQdI5Ht6kZvyzXhYG9NqjtkmlkfYk0wr6wHxU9JEHakS7UJZNeml5ALk+8IKlU6jDgMabC3vkumRokgJA=="" crossorigin=""anonymous"" referrerpolicy=""no-referrer""></script>
	<script src=""https://cdnjs.cloudflare.com/ajax/libs/chartjs-plugin-zoom/1.0.1/chartjs-plugin-zoom.min.js""
		integrity=""sha512-wUYbRPLV5zs6IqvWd88HIqZU/b8TBx+I8LEioQ/UC0t5EMCLApqhIAnUg7EsAzdbhhdgW07TqYDdH3QEXRcPOQ=="" crossorigin=""anonymous"" referrerpolicy=""no-referrer""></script>
	<script src=""https://cdnjs.cloudflare.com/ajax/libs/chartjs-adapter-date-fns/1.0.1/chartjs-adapter-date-fns.bundle.min.js""
		integrity=""sha512-3Aam5289k6NQJLT/RiCTcKxe5Y9xiHpn9f8z8qg/wELZvaTaXBPweiRezfHZghaJw/y56/YrU0zAXmMHvGvBNg=="" crossorigin=""anonymous"" referrerpolicy=""no-referrer""></script>
	<script src=""https://cdn.jsdelivr.net/chartjs-plugin-annotation/0.5.7/chartjs-plugin-annotation.min.js"" defer></script>
	<script src=""https://cdnjs.cloudflare.com/ajax/libs/chart.js-plugin-datalabels/2.2.0/chartjs-plugin-datalabels.min.js""
		integrity=""sha512-JPcRR8yFa8mmCsfrw4TNte1ZvF1e3+1SdGMslZvmrzDYxS69J7J49vkFL8u6u8PlPJK+H3voElBtUCzaXj+6ig=="" crossorigin=""anonymous"" referrerpolicy=""no-referrer""></script>
	<script type=""text/javascript""
		src=""https://cdnjs.cloudflare.com/ajax/libs/chartjs-plugin-streaming/2.0.0/chartjs-plugin-streaming.min.js""></script>
	<script src=""https://cdnjs.cloudflare.com/ajax/libs/jspdf/2.5.1/jspdf.umd.min.js"" integrity=""sha512-qZvrmS2ekKPF2mSznTQsxqPgnpkI4DNTlrdUmTzrDgektczlKNRRhy5X5AAOnx5S09ydFYWWNSfcEqDTTHgtNA=="" crossorigin=""anonymous"" referrerpolicy=""no-referrer""></script>

	<style>
		:root {
			--bg: #c0c0c0;
			--text: black;
		}

		* {
			font-family: Arial, Helvetica, sans-serif;
			color: var(--text);
		}

		button {
			border-color: #000000;
			border-style: outset;
			background-color: buttonface;
			padding: 6px;
			margin-left: 3px;
			margin-right: 0;
			padding: 0px 1px 0px;
			flex-shrink: 0;
			height: 23px;
			border: 0px;
		}

		button:hover {
			background-color: #cccccca0;
		}

		button:active {
			border-color: #000000;
			border-style: inset;
		}

		button:disabled {
			background-color: rgb(196, 196, 196, 0.5);
		}

		.vstack {
			height: 100%;
			display: flex;
			flex-grow: 100;
			align-items: stretch;
			justify-content: stretch;
			flex-direction: column;
			gap: 2px;
		}

		.content {
			height: 100%;
			display: flex;
			flex-grow: 100;
			align-items: stretch;
			justify-content: stretch;
			gap: 0px;
		}

		.hstack {
			padding-right: 0px;
			padding-right: 0px;
		}

		.vertical-line {
			display: inline-block;
			border-left: 1px solid black;
			height: 16px;
			margin: 0px 1px;
		}

		.hstack .vertical-line {
			float: right;
		}

		select {
			border-color: #000000;
			border-style: outset;
			background-color: buttonface;
			height: 24px;
			/* margin-left: 3px; */
			/* margin-right: 3px; */
			margin-right: 0;
			padding: 0px 1px 0px;
			flex-shrink: 0;
			border: 0px;
		}

		p,
		h1,
		h2,
		h3,
		h4 {
			margin: 0px;
			padding: 0px;
		}

		.hstack {
			display: flex;
			flex-direction: row;
			width: auto;
			align-items: center;
			height: 25px;
		}

		.hstack input,
		.hstack label {
			flex-shrink: 0;
		}

		hr {
			outline: none;
			border: none;
			border-bottom: 1px solid black;
			margin: 0;
		}

		textarea {
			margin: 0px;
			border: none;
			outline: none;
			border: thin solid black;
			white-space: pre;
		}

		textarea:disabled {
			background-color: #f0f0f0;
		}

		body {
			background-color: var(--bg);
		}
	</style>
</head>

<body>
	<div class=vstack>
		<div class=hstack>
			<label>Range: [<input id=pointlimit type=number maxlength=4 style=width:40px
					onchange=(chart.options.scales.x.max=(chart.data.datasets[0].data.length+Number(document.getElementById(""pointlimit"").value))) min=1
					max=9999 value=10 id=pointlimit />,<input type=number maxlength=4
					onchange=(chart.options.scales.x.min=document.getElementById(""txtMax"").value) style=width:40px
					id=txtMax value=50>]</label>

			<button id=cbLock onclick=""ToggleLock()"">Unlocked</button>
			<!--
		  <div class=vertical-line></div>
		  <label>Select: start:
			<input type=number min=0 style=width:40px id=selectstart value=0>
			end
			<input style=width:40px id=selectend value=0>
		  </label>
		  -->
			<div class=vertical-line></div>
			<label>Type:
				<select id=stype onchange=""chart.config.data.datasets[0].type=document.getElementById('stype').value; chart.config.data.datasets[1].type=document.getElementById('stype').value; chart.update()"">
					<option value=line>Line</option>
					<option value=scatter>Scatter</option>
					<option value=bar>Bar</option>
				</select>
			</label>
			<button onclick=""chart.resetZoom()"">Reset Zoom</button>

		</div>
		<hr />
		<div class=content>
			<div style=width:100%><canvas id=myChart></canvas></div>
		</div>
	</div>
</body>

<script>
	Chart.register(ChartDataLabels);
	const cdata = [];

	const chart =
		new Chart(document.getElementById('myChart'), {
			type: 'line',
			plugins: [{
				afterUpdate: (chart, options) => {
					/*const dataset = chart.data.datasets[1];
					const scale = chart.scales['y'];
					const labels = dataset.labels;
					scale.ticks.forEach((tick, index, ticks) => {
						tick.label = labels[index] || (labels[index] !== undefined ? labels[index] : tick.label);
					});*/
				}
			}],
			data: {
				datasets: [{
					label: 'Byte Data',
					yAxisID: 'y',
					data: cdata,
					backgroundColor: ""#0077cc"",
					pointRadius: 2,
					borderColor: ""#0077cc""
				},
				{
					label: 'Trigger',
					data: [],
					yAxisID: 'y1',
					backgroundColor: ""#FF0000"",
					borderColor: ""#FF0000"",
					labels: [],
					formatter: function (value, context) {
						return context.chart.labels[context.dataIndex];
					},
					pointRadius: 8,
					type: 'scatter'
				}]
			},
			options: {
				plugins: {
					datalabels: {
						anchor: 'middle',
						color: 'white',
						align: 'top',
						offset: 30,
						font: {
							weight: 'bold',
							size: 16,
						}
					},
					streaming: {
						frameRate: 60
					},
					zoom: {
						limits: {
							x: { min: 'original', max: 'original', minRange: 3 },
							//y: { min: 0, max: 100, minRange: 3 },
							y1: { min: 0, max: 5000, minRange: 1 }
						},
						pan: {
							enabled: true,
							mode: 'xy',
							modifierKey: 'ctrl'
						},

						zoom: {
							wheel: { enabled: true },
							pinch: { enabled: true },
							mode: 'xy'
						}
					}
				},
				transitions: {
					active: { animation: { duration: 0 } }
				},
				scales: {
					y1: {
						max: 200,
						min: 0,
						display: 'auto',
						position: 'right',
						axis: 'y',
						grid: { drawOnChartArea: false }
					},
					x: {
						max: 100,
						min: 0,
						type: 'linear',
						position: 'bottom'
					},
					y: {
						max: 200,
						min: 0,
						axis: 'y',
						type: 'linear',
						position: 'left',

						ticks: {
							stepSize: 10,
							beginAtZero: true
						}
					}
				},
				legend: {
					display: false
				},
				title: {
					display: false
				}
			}
		});


	function ToggleLock() {
		if (chart.options.scales.y.min == 0 && chart.options.scales.y.max == 255) {
			chart.options.scales.y.min = undefined
			chart.options.scales.y.max = undefined
			//chart.options.scales.y1.min=undefined
			//chart.options.scales.y1.max=undefined
			document.getElementById('cbLock').innerText = ""Unlocked""
		} else {
			chart.options.scales.y.min = 0
			chart.options.scales.y1.min = 0
			chart.options.scales.y.max = 255
			chart.options.scales.y1.max = 255
			document.getElementById('cbLock').innerText = ""Locked""
		}
		chart.update();
	}
</script>

</html>

";

		/// <summary>
		/// Returns the page text exactly as stored, with nothing inserted or escaped per call, so
		/// any change to the layout, axes or toolbar has to be made in the string above, keeping
		/// its quotes doubled.
		/// </summary>
		public static string getChart()
		{
			// Hands back the same string instance on each call, so every caller receives identical
			// markup.
			return ct;
		}
		}
}
