using UnityEngine;

public class Plataforma : MonoBehaviour
{
    
    private float xMaximo;
    private float xMinimo;
    private float direcao;
    private Transform transformPlataforma;

    public float distancia = 2.5f;
    public float velocidade = 5;

    // Start is called before the first frame update
    void Start()
    {
        transformPlataforma = gameObject.GetComponent<Transform>(); 

        // Limits are fixed from the start position: starting at x = 0 gives a range of -2.5 to
        // 2.5.
        xMaximo = transformPlataforma.position.x + distancia;
        xMinimo = transformPlataforma.position.x - distancia;
        direcao = 1;
    }

    // Update is called once per frame
    void Update()
    {
        movimentoHorizontal();
    }

    private void movimentoHorizontal()
    {
        float x = transformPlataforma.position.x;
        float y = transformPlataforma.position.y;

        //atualzia o x com base na velocidade,tempo delta e a direcao.
        x = x + velocidade * Time.deltaTime * direcao;

        //verifica limites da plataforma
        if(x > xMaximo){
            // The position past the limit is still applied, so it can overshoot by one frame's
            // step.
            direcao = -1;
        }

        if(x < xMinimo){
            direcao = 1;
        }

        transform.position = new Vector2(x,y);
    }
}
