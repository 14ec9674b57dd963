/*
 * Collects the using directives shared by the component project; the _Imports class itself holds
 * only an empty protected Execute method and adds no behavior at run time.
 */
using System.Net.Http;
using System.Net.Http.Json;
using Microsoft.AspNetCore.Authorization;
using Microsoft.AspNetCore.Components.Authorization;
using Microsoft.AspNetCore.Components.Forms;
using Microsoft.AspNetCore.Components.Web;
using Microsoft.JSInterop;
using System.Text.Json;
using Dranetia.System3.Mobile.Shared;
using Dranetia.System3.Mobile.Models;

namespace Dranetia.System3.Mobile
{
	public class _Imports
	{
		protected void Execute()
		{

		}
	}
}
